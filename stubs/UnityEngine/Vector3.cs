// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

public struct Vector3
{
	public float x, y, z;

	public Vector3(float x, float y, float z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
	public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
	public override bool Equals(object obj) => obj is Vector3 other && other == this;
	public override int GetHashCode() => (x, y, z).GetHashCode();
	public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";

	public static float Distance(Vector3 a, Vector3 b) => (float)System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

	// The target itself once it is within the step.
	public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
	{
		float distance = Distance(current, target);
		if (distance <= maxDistanceDelta) return target;
		float part = maxDistanceDelta / distance;
		return new Vector3(current.x + (target.x - current.x) * part, current.y + (target.y - current.y) * part, current.z + (target.z - current.z) * part);
	}
}
