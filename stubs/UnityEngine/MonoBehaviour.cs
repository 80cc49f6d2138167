// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

using System.Collections.Generic;

public class MonoBehaviour : Component
{
	bool started;

	// One frame: each script of a live scene object gets Start once, then Update, then OnGUI.
	public static void Frame()
	{
		List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		foreach (GameObject obj in GameObject.Live())
			foreach (Component component in obj.components)
				if (component is MonoBehaviour script) scripts.Add(script);
		foreach (string method in new[] { "Start", "Update", "OnGUI" })
			foreach (MonoBehaviour script in scripts)
				if (GameObject.scene.Contains(script.gameObject) && (method != "Start" || !script.started))
				{
					script.started = true;
					script.GetType().GetMethod(method)?.Invoke(script, null);
				}
	}
}
