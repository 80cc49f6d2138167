// A plain stand-in for the Unity engine: only what the game's scripts and its start call.
namespace UnityEngine;

using System.Collections.Generic;

public class GameObject : Object
{
	// The live scene; prefabs are made with inScene false and stay out of it.
	public static List<GameObject> scene = new List<GameObject>();
	internal List<Component> components = new List<Component>();
	public string name;
	public string tag = "Untagged";
	public int layer;
	public bool active = true;
	public Transform transform;

	public GameObject(string name, bool inScene = true)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		if (inScene) scene.Add(this);
	}

	public GUITexture guiTexture => (GUITexture)GetComponent(typeof(GUITexture));
	public Animation animation => (Animation)GetComponent(typeof(Animation));

	public Component GetComponent(System.Type type) => components.Find(type.IsInstanceOfType);

	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	// The live objects: active ones in the scene, the only ones that Find, rays, cameras and frames see.
	internal static List<GameObject> Live() => scene.FindAll(obj => obj.active);

	public static GameObject Find(string name) => Live().Find(obj => obj.name == name);
}
