/*
 * Spawns the player and enemy prefabs at start, then each frame drives only the selected player: a
 * held mouse button raycasts to pick a ground point or an enemy, estadosFunction turns the
 * resulting state into animation and movement, and the camera trails that player. State is kept in
 * the player's animacionPlayer component, written by presionandoEnPantalla before estadosFunction
 * reads it in the same frame.
 */
using UnityEngine;

[System.Serializable]
public class Ia : MonoBehaviour {
	
  public int numeroJugadores;
  public int numeroEnemigos;
	public GameObject[] modelos;
	public GameObject[] modelosMonstruos;
	public Transform[] posicionPlayers=new Transform[3];
	public Transform[] posicionEnemigos;
	public double velocidad=8.0f;
	public GameObject camara;

	public int playerSelecto;

		/// <summary>
		/// Layer mask for both the click raycast and the line test in mandarRayo.
		/// </summary>
		int layerMask =-257;
		Ray ray;
		RaycastHit selected;// represent selected object with the ray

		/// <summary>
		/// Last animation cross-faded; it starts as a string unlike "Standbye" or "Run", so the
		/// first request always plays.
		/// </summary>
		string tempAnimacion="ddWww";
	animacionPlayer obtenerFuncionesAnimacion;

	GameObject[] jugadores;
	GameObject[] enemigos;
	// Use this for initialization
	public void Start () {
	
		jugadores=new GameObject[numeroJugadores];
		enemigos=new GameObject[numeroEnemigos];

		// Each count must not exceed the lengths of its model and position arrays, or crearPlayers
		// throws when indexing them.
		crearPlayers(jugadores,modelos,posicionPlayers,numeroJugadores);
		crearPlayers(enemigos,modelosMonstruos,posicionEnemigos,numeroEnemigos);

	}

	/// <summary>
	/// Copy i uses modelo[i] at posiciones[i].
	/// </summary>
	public void crearPlayers(GameObject[] creados,GameObject[] modelo,Transform[] posiciones,int maximo)
	{

		for(int i=0;i<maximo;i++)
	{
	
	creados[i]=(GameObject)Instantiate (modelo[i],posiciones[i].position,posiciones[i].rotation);
	
	}
	}
	
	public void seguirCamara(int numero)
	{
		// The camera keeps its height and sits 5 units behind jugadores[numero] on z.
		camara.transform.position=new Vector3(jugadores[numero].transform.position.x,camara.transform.position.y,jugadores[numero].transform.position.z-5);
	}

	// Update is called once per frame
	public void Update () {

	for(int i=0;i<numeroJugadores;i++)
	{
	// playerSelecto must be a valid index into jugadores, since seguirCamara below reads it
	// unchecked.
	if(i==playerSelecto)otenerFunciones(jugadores[i]);
	}

	seguirCamara(playerSelecto);
	}


	public void otenerFunciones(GameObject jugador){
		obtenerFuncionesAnimacion=(animacionPlayer)jugador.GetComponent(typeof(animacionPlayer));
			
		
			if(Input.GetKey(KeyCode.Mouse0)==true)
			{presionandoEnPantalla(jugador,obtenerFuncionesAnimacion);}
			estadosFunction(jugador,obtenerFuncionesAnimacion);

	}

	public void cambiarAnimacionFunction(string animacion,GameObject jugador,animacionPlayer funcAnimacion)
	{
		// Cross-fading only on a change stops the clip from restarting every frame while a state
		// persists.
		if(animacion!=tempAnimacion)
		{
			jugador.animation.CrossFade(animacion);
			tempAnimacion=animacion;
		}
	}

	public void presionandoEnPantalla(GameObject jugador,animacionPlayer funcion)
	{

		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out selected, Mathf.Infinity, layerMask)) {
			if(selected.collider.gameObject.tag=="suelo")
			{

				funcion.estadosPlayer="corriendo";

				// The target keeps the player's own height, so movement stays horizontal and the
				// exact-equality check in estadosFunction can be met.
				funcion.targetPosition=new Vector3(selected.point.x,jugador.transform.position.y,selected.point.z);
			}

			if(selected.collider.gameObject.tag=="EnemigosTag")
			{
				funcion.targetEnemy=selected.collider.gameObject;
				funcion.estadosPlayer="atacando";
			}
		}
	}

	public void estadosFunction(GameObject jugador,animacionPlayer funcion)
	{
		//estados:standbye,corriendo,muriendo,atacando,lastimado,
		string estado=funcion.estadosPlayer;

		if(estado=="standbye"){
			cambiarAnimacionFunction("Standbye",jugador,funcion);
						
		}else if(estado=="corriendo"){
			// MoveTowards lands exactly on the target once the remaining distance is within one
			// step, so this equality does become true; with velocidad 8 and a 0.02 s frame the
			// step is 0.16 units.
			if(jugador.transform.position==funcion.targetPosition)funcion.estadosPlayer="standbye";
			else{
			cambiarAnimacionFunction("Run",jugador,funcion);
			jugador.transform.position=Vector3.MoveTowards(jugador.transform.position,funcion.targetPosition,(float)(velocidad*Time.deltaTime));
			jugador.transform.LookAt(funcion.targetPosition);
			}
		}else if(estado=="atacando"){
			cambiarAnimacionFunction("Run",jugador,funcion);
			jugador.transform.LookAt(funcion.targetEnemy.transform);
			Vector3 posicionTempPlayer=new Vector3(jugador.transform.position.x,jugador.transform.position.y+0.5f,jugador.transform.position.z);
			Vector3 posicionTempEnemigo=new Vector3(funcion.targetEnemy.transform.position.x,funcion.targetEnemy.transform.position.y+0.5f,funcion.targetEnemy.transform.position.z);
			mandarRayo(posicionTempPlayer,posicionTempEnemigo,funcion.targetEnemy);
		}
	}



	public string mandarRayo(Vector3 posicion1,Vector3 posicion2,GameObject target ) {
		string resultado="continuar";
		RaycastHit rayoHit;
		// Returns "enemigo" when the first collider hit is the target, "erroneo" when it is
		// another EnemigosTag object, and "continuar" when nothing is hit or the hit has another
		// tag.
		if (Physics.Linecast(posicion1,posicion2,out rayoHit,layerMask)) {
			Debug.DrawLine(posicion1, rayoHit.point);


			if(rayoHit.collider.gameObject.tag=="EnemigosTag")
			{
				if(target==rayoHit.collider.gameObject)
				{
					resultado="enemigo";
				}else{resultado="erroneo";}
			}
		}else{
			Debug.DrawLine(posicion1, posicion2);

	}
		return resultado;
	}
}
