// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

public class Mathf
{
	public const float Infinity = float.PositiveInfinity;

	public static float MoveTowards(float current, float target, float maxDelta)
	{
		if (System.Math.Abs(target - current) <= maxDelta) return target;
		return current + System.Math.Sign(target - current) * maxDelta;
	}
}
