/*
 * Draws a GUI window whose height is the missing share of mana or health, with aTexture drawn
 * inside at the valor rectangle.
 */
using UnityEngine;

[System.Serializable]
public class scroll : MonoBehaviour
{
	
	public Texture aTexture;
	public double valor1=10;
	public double valor2=10;
	public double valor3=60;
	public double valor4=60;
	public GUIStyle style;
	public double velocidad=10;
	public double negroPorcentaje;
	public double total;
	public string tipo="mana";
	public double offsetX=-45;
	public double offsetY=4.15f;
	public Rect windowRect1 = new Rect(-45,4.15f, 114.26f, 0);


	public void OnGUI() {
		
		// Windows need distinct ids, so a vida bar and a mana bar use 1 and 0.
		windowRect1 = GUI.Window(tipo=="vida"?1:0, new Rect((float)offsetX,(float)offsetY, 114.26f, (float)negroPorcentaje), DoMyWindow, "", style);
	}
		
	public void DoMyWindow(int windowID) {

		if (!aTexture)
				Debug.LogError("Assign a Texture in the inspector.");
		else
			GUI.DrawTexture(new Rect((float)valor1,(float)valor2,(float)valor3,(float)valor4), aTexture, ScaleMode.StretchToFill, true, 10.0F);

		
		
	}

	public void Update() {
		
	  // With mana at 70 the window height is 30; if tipo is neither "mana" nor "vida", total keeps
	  // its inspector value.
	  if(tipo=="mana")	total=100-cerrarAplicacion.capelordMana;
		if(tipo=="vida")	total=100-cerrarAplicacion.capelordVida;

	negroPorcentaje=total;
	}



}
