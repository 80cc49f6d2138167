/*
 * Per-hero data: id, a position object, state "enPosicion" at start, target and mana 100.
 */
using UnityEngine;

[System.Serializable]
public class playersFunctions : MonoBehaviour {
	public double id;
	public GameObject encontrarPosicion;
	public string estados="enPosicion";
	public GameObject target;
	public double Mana=100;
}
