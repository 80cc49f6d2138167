/*
 * Per-monster data: an id, its target object and life, starting at 100.
 */
using UnityEngine;

[System.Serializable]
public class enemigosIA : MonoBehaviour {
	public double idMonstruo;
	public GameObject targetObject;
	public double Vida=100;
}
