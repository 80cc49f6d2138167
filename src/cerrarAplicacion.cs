/*
 * Game-wide statics: a phone flag read from the platform, language, mana and life.
 */
using UnityEngine;

[System.Serializable]
public class cerrarAplicacion : MonoBehaviour {
	static public bool androidSo=Application.platform==RuntimePlatform.Android;
	static public string Idioma="Español";
	static public double capelordMana=100;
	static public double capelordVida=100;
}
