// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

public class Camera : Component
{
	public static Camera main => (Camera)GameObject.Live().Find(obj => obj.tag == "MainCamera")?.GetComponent(typeof(Camera));

	// A plain top-down view: straight down from the camera moved by the screen point, one pixel one unit.
	public Ray ScreenPointToRay(Vector3 position)
	{
		Vector3 here = gameObject.transform.position;
		return new Ray(new Vector3(here.x + position.x, here.y, here.z + position.y), new Vector3(0, -1, 0));
	}
}
