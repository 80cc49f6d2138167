// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

public class Time
{
	public static float deltaTime;
	public static float timeScale = 1;
}
