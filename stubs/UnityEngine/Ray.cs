// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

public struct Ray
{
	public Vector3 origin, direction;

	public Ray(Vector3 origin, Vector3 direction)
	{
		this.origin = origin;
		this.direction = direction;
	}
}
