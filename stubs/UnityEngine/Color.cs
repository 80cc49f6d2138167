// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

public struct Color
{
	public float r, g, b, a;

	public Color(float r, float g, float b, float a)
	{
		this.r = r;
		this.g = g;
		this.b = b;
		this.a = a;
	}

	public static Color Lerp(Color a, Color b, float t)
	{
		t = System.Math.Clamp(t, 0, 1);
		return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
	}
}
