// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

public class Animation : Component
{
	public string playing;

	public void CrossFade(string animation)
	{
		playing = animation;
	}
}
