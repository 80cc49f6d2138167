/*
 * Holds one hero's state, starting as "standbye", its goal point and target enemy.
 */
using UnityEngine;

[System.Serializable]
public class animacionPlayer : MonoBehaviour {
	public string estadosPlayer="standbye";
	public Vector3 targetPosition;
	public GameObject targetEnemy;
}
