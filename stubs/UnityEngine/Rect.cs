// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

public struct Rect
{
	public float x, y, width, height;

	public Rect(float x, float y, float width, float height)
	{
		this.x = x;
		this.y = y;
		this.width = width;
		this.height = height;
	}
}
