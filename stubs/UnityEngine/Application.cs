// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

// No scenes are written: a level load only records the level asked for.
public class Application
{
	public static RuntimePlatform platform;
	public static string loadedLevelName;

	public static void LoadLevel(string name)
	{
		loadedLevelName = name;
	}
}
