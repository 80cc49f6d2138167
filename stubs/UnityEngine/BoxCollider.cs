// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

// An axis-aligned box of this size around its object's position.
public class BoxCollider : Collider
{
	public Vector3 size;
}
