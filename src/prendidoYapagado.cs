/*
 * Fades this GUI texture from colorNegro to colorLuz over duration seconds, then back over
 * apagadoTime, then either loads the scene escenario when terminar is set or spawns letrero at the
 * object named "posicion" and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class prendidoYapagado : MonoBehaviour {

public Color colorNegro=new Color(0.2f, 0.3f, 0.4f, 0.5f);
public Color colorLuz=new Color(0.2f, 0.3f, 0.4f, 0.5f);
public double duration=10;   
public double apagadoTime=10;
public Transform posicion;
public GameObject letrero;
public bool terminar=false;
public string escenario="historia";


   double tempTime1=0;
   string estados="encendiendo";
   double t;

	// Use this for initialization
	public void Start () { 
        // Overrides any value set for posicion in the inspector.
        posicion=GameObject.Find("posicion").transform;

	}
	
	// Update is called once per frame
	public void Update () {
        if(estados=="encendiendo")
        {
            tempTime1+=1*Time.deltaTime;
            // MoveTowards clamps the elapsed time to duration, keeping t in 0..1; with duration 10
            // and 2.5 s elapsed, t is 0.25.
            t = Mathf.MoveTowards(0,(float)duration,(float)tempTime1)/duration;
            guiTexture.color = Color.Lerp(colorNegro,colorLuz,(float)t);
            if(tempTime1>duration)
            {
            tempTime1=0;
            estados="apagando";
            }
        }else if(estados=="apagando"){
            tempTime1+=1*Time.deltaTime;
            t = Mathf.MoveTowards(0,(float)apagadoTime,(float)tempTime1)/apagadoTime;
            guiTexture.color = Color.Lerp(colorLuz,colorNegro,(float)t);
            if(tempTime1>apagadoTime)
            {
            tempTime1=0;
            if(terminar)
            {
                estados="leerEscenario";
            }else{estados="leerOtroGUI";}
            }
        }else if(estados=="leerOtroGUI")
        {
		// Destroying itself right after spawning stops letrero from being instantiated again on
		// the next frame.
		Instantiate(letrero,posicion.position,posicion.rotation);
		Destroy(gameObject);
        }else if(estados=="leerEscenario"){Application.LoadLevel(escenario);}

	
	}
}
