// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

public struct RaycastHit
{
	public Vector3 point;
	public Collider collider;
}
