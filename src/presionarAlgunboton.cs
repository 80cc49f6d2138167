/*
 * On a mouse press while time runs at normal scale and camaraMenu.permisoPresionar is set, shows
 * the Spanish or English loading object by cerrarAplicacion.Idioma and loads escenarioLoad.
 */
using UnityEngine;


[System.Serializable]
public class presionarAlgunboton : MonoBehaviour {
public string escenarioLoad="Escenario1" ;
public double fingerCount;
public GameObject loading;
public GameObject loadingEnglish;
// Use this for initialization
public void Start () {
	
}

// Update is called once per frame
public void Update () {
	mousePresionando();
}

public void mousePresionando()
{
	
 if(Input.GetKeyDown(KeyCode.Mouse0)==true && Time.timeScale == 1 &&  camaraMenu.permisoPresionar==true){
 if(cerrarAplicacion.Idioma=="Español")	loading.active=true;
 else   loadingEnglish.active=true;
 Application.LoadLevel(escenarioLoad);}



}


}
