// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

using System;

public class Physics
{
	/// <summary>
	/// Only box colliders count, kept aligned to the world axes, and maxDistance counts lengths of
	/// direction; Unity turns a box with its object and measures maxDistance in world units.
	/// </summary>
	public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) => Cast(ray.origin, ray.direction, maxDistance, out hitInfo, layerMask);

	public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask) => Cast(start, new Vector3(end.x - start.x, end.y - start.y, end.z - start.z), 1, out hitInfo, layerMask);

	// The nearest box collider of a live object in the mask that origin + direction * t enters, 0 < t <= maxT.
	static bool Cast(Vector3 origin, Vector3 direction, float maxT, out RaycastHit hitInfo, int layerMask)
	{
		hitInfo = new RaycastHit();
		float nearest = float.PositiveInfinity;
		float[] start = { origin.x, origin.y, origin.z }, step = { direction.x, direction.y, direction.z };
		foreach (GameObject obj in GameObject.Live())
		{
			BoxCollider box = (BoxCollider)obj.GetComponent(typeof(BoxCollider));
			if (box == null || (layerMask & 1 << obj.layer) == 0) continue;
			Vector3 center = obj.transform.position;
			float[] middle = { center.x, center.y, center.z }, size = { box.size.x, box.size.y, box.size.z };
			float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (step[i] == 0)
				{
					if (Math.Abs(middle[i] - start[i]) > size[i] / 2) exit = -1;
					continue;
				}
				float low = (middle[i] - size[i] / 2 - start[i]) / step[i], high = (middle[i] + size[i] / 2 - start[i]) / step[i];
				enter = Math.Max(enter, Math.Min(low, high));
				exit = Math.Min(exit, Math.Max(low, high));
			}
			if (enter > 0 && enter <= exit && enter <= maxT && enter < nearest)
			{
				nearest = enter;
				hitInfo.collider = box;
				hitInfo.point = new Vector3(origin.x + direction.x * enter, origin.y + direction.y * enter, origin.z + direction.z * enter);
			}
		}
		return hitInfo.collider != null;
	}
}
