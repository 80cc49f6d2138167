/*
 * Holds one static flag, permisoPresionar, shared game-wide and true at start.
 */
using UnityEngine;

[System.Serializable]
public class camaraMenu : MonoBehaviour {
	static public bool permisoPresionar=true;
}
