// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

public class Debug
{
	public static void DrawLine(Vector3 start, Vector3 end)
	{
	}

	public static void LogError(object message)
	{
		System.Console.Error.WriteLine(message);
	}
}
