// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

public class GUITexture : Component
{
	public Color color;
	public Rect pixelInset;

	public bool HitTest(Vector2 screenPosition) => screenPosition.x >= pixelInset.x && screenPosition.x < pixelInset.x + pixelInset.width && screenPosition.y >= pixelInset.y && screenPosition.y < pixelInset.y + pixelInset.height;
}
