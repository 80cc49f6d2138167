// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

public struct Touch
{
	public TouchPhase phase;
	public Vector2 position;
}
