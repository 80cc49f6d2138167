// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

using System.Collections.Generic;

// The start sets these before a frame: the fingers down, the keys held and those pressed this frame.
public class Input
{
	public static Touch[] touches = new Touch[0];
	public static HashSet<KeyCode> held = new HashSet<KeyCode>();
	public static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
	public static Vector3 mousePosition;

	public static int touchCount => touches.Length;
	public static Touch GetTouch(int index) => touches[index];
	public static bool GetKey(KeyCode key) => held.Contains(key);
	public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
}
