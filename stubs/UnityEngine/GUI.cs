// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

// No renderer: a window only calls its function, and a texture is not drawn.
public class GUI
{
	public delegate void WindowFunction(int id);

	public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
	{
		func(id);
		return clientRect;
	}

	public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
	{
	}
}
