using UnityEngine;

[System.Serializable]
public class VidaManaAnimacion : MonoBehaviour {
	public double textureActual;//El cuadro de la barra que se muestra
}
