// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

using System;

public class Transform : Component
{
	public Vector3 position;
	public Quaternion rotation = new Quaternion(0, 0, 0, 1);
	public Transform parent;

	public void LookAt(Transform target)
	{
		LookAt(target.position);
	}

	// Turns to face the point: a turn about y, then a tilt about x.
	public void LookAt(Vector3 worldPosition)
	{
		double dx = worldPosition.x - position.x, dy = worldPosition.y - position.y, dz = worldPosition.z - position.z;
		if (dx == 0 && dy == 0 && dz == 0) return;
		double turn = Math.Atan2(dx, dz) / 2, tilt = -Math.Atan2(dy, Math.Sqrt(dx * dx + dz * dz)) / 2;
		rotation = new Quaternion((float)(Math.Cos(turn) * Math.Sin(tilt)), (float)(Math.Cos(tilt) * Math.Sin(turn)), (float)(-Math.Sin(turn) * Math.Sin(tilt)), (float)(Math.Cos(turn) * Math.Cos(tilt)));
	}
}
