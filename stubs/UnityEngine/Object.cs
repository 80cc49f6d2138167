// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

public class Object
{
	// A copy of a GameObject, each component copied and pointed at the copy, placed there in the scene.
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
	{
		GameObject model = (GameObject)original;
		GameObject copy = new GameObject(model.name + "(Clone)") { tag = model.tag, layer = model.layer, active = model.active };
		copy.components.Clear();
		foreach (Component component in model.components)
		{
			Component copied = (Component)component.MemberwiseClone();
			copied.gameObject = copy;
			copy.components.Add(copied);
		}
		copy.transform = (Transform)copy.GetComponent(typeof(Transform));
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		return copy;
	}

	public static void Destroy(Object obj)
	{
		GameObject.scene.Remove(obj as GameObject);
	}

	public static implicit operator bool(Object obj) => (object)obj != null;
}
