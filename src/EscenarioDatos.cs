using UnityEngine;

/// <summary>
/// Spawns the chosen hero plus up to two companions and the first monster group, then retargets
/// heroes and monsters and tracks mana and ability panels every frame.
/// </summary>
[System.Serializable]
public class EscenarioDatos : MonoBehaviour
{

	/// <summary>
	/// These statics outlive the scene, so their values carry over into the next level load.
	/// </summary>
	[System.NonSerialized]
	static public double tipoDehabilidad=1;
	[System.NonSerialized]
	static public double manaActual=1000;
	public GameObject[] personajesModelos;
	GameObject[] personajes;
	public Transform personajePosicion;//Donde apareceran los PERSONAJES
	
	public GameObject monstruoModelo1;//El monstruo que va hacer instanciado

	public Transform[] poscionesMonstruo1;//Metemos todas las posiciones de ese monstruo
	[System.NonSerialized]
	static public double Monster1Numb;//Creamos variable para contar el número de monstruos en posicion1(el mismo que en poscionesMonstruo1, para crear un for,
	[System.NonSerialized]
	static public GameObject[] monstruo1Object;//Guardará todos los monstruos creados de ese modelo de monstruos

	public GameObject monstruoModelo2;
	public Transform[] poscionesMonstruo2;
	[System.NonSerialized]
	static public double Monster2Numb;
	[System.NonSerialized]
	static public GameObject[] monstruo2Object;

	public GameObject camara;

	public double playerActual;

	[System.NonSerialized]
	static public bool ensimaDePaneles=false;

	[System.NonSerialized]
	static public GameObject encontrarPosicion1;
	[System.NonSerialized]
	static public GameObject encontrarPosicion2;


	//estos son paneles para elegir tu ataque en la pantalla
	public GameObject mana;
	public GameObject Gui1;
	public GameObject Gui2;

	public GameObject Gui3;
	double fingerCountTemp;



	
	/// <summary>
	/// personajes must be filled before the monsters are created, because each monster starts out
	/// targeting personajes[0].
	/// </summary>
	public void Start () {//Creamos personajes y monstruos
		personajes=new GameObject[personajesModelos.Length];
		crearPersonajes();

		
		Monster1Numb=poscionesMonstruo1.Length;
		monstruo1Object= new GameObject[poscionesMonstruo1.Length];
		crearMonstruosPosciones1();

	}

	/// <summary>
	/// Companions 1 and 2 get the follow points found under the names "companero1" and
	/// "companero2".
	/// </summary>
	public void inicializarPersonajes(double id)
	{
		personajes[(int)id]=(GameObject)Instantiate (personajesModelos[id<=playerActual?(int)id-1:(int)id],personajePosicion.position,personajePosicion.rotation);
		playersFunctions funcionPersonaje=(playersFunctions)personajes[(int)id].GetComponent(typeof(playersFunctions));
	
		if(id==1)funcionPersonaje.encontrarPosicion=encontrarPosicion1;
		if(id==2)funcionPersonaje.encontrarPosicion=encontrarPosicion2;
	
		funcionPersonaje.id=id;
	}

	/// <summary>
	/// The main hero, model playerActual, is created at index 0 and is given id 0, while companions
	/// are created at indices 1 and 2 from the other models in order.
	/// </summary>
	public void crearPersonajes()
	{

		//Ahora creemos al playerActual, dependiendo el que elegimos en el menu
		personajes[0]=(GameObject)Instantiate (personajesModelos[(int)playerActual],personajePosicion.position,personajePosicion.rotation);

		// Parenting the camera to the hero makes it follow without a separate follow script.
		camara.transform.parent=personajes[0].transform;//Camara va a ser hija de su persona, claro

		playersFunctions funcionPersonaje=(playersFunctions)personajes[0].GetComponent(typeof(playersFunctions));

		//Este personaje, no es ningun personaje secundario, por lo tanto no tiene encontrarPosicion
		funcionPersonaje.id=0;//Este es el principal

		// These lookups run after the hero is spawned, so they can find follow points that belong
		// to the hero's camera rig.
		encontrarPosicion1=GameObject.Find("companero1");//Sacamos el encontrarPosicion de la camara
		encontrarPosicion2=GameObject.Find("companero2");//Sacamos el encontrarPosicion de la camara


		 //Ahora creemos el playerSecundario1, dependiendo el que hay en el menu , menos el actual
		int cuanto=personajesModelos.Length;
		// Only model counts of 2 and 3 create companions; any other count creates none.
		if(cuanto==2)inicializarPersonajes(1);

		if(cuanto==3)
		{
		inicializarPersonajes(1);
		inicializarPersonajes(2);
		}

	}

	public void crearMonstruosPosciones1() {
		
		for(int i=0;i<(int)Monster1Numb;i++)
		{
			
			monstruo1Object[ i]=(GameObject)Instantiate (monstruoModelo1,poscionesMonstruo1[i].position,poscionesMonstruo1[i].rotation);
			enemigosIA monsterFunction=(enemigosIA)monstruo1Object[ i].GetComponent(typeof(enemigosIA));
			monsterFunction.idMonstruo=i;
			monsterFunction.targetObject=personajes[0];
		}
		
	}
	/// <summary>
	/// Sends an idle companion after the first live monster within 18 units.
	/// </summary>
	public void buscandoEnemigosIA1(double numero)
	{
		
		for(int i=0;i<monstruo1Object.Length;i++)
	{
		if(monstruo1Object[i]!=null)
		{
		enemigosIA monsterFunction=(enemigosIA)monstruo1Object[i].GetComponent(typeof(enemigosIA));
		if(monsterFunction.Vida>0)
		{
		float distance=Vector3.Distance(personajes[(int)numero].transform.position,monstruo1Object[i].transform.position);
		if(distance<18)
		{
			playersFunctions funcionNumero=(playersFunctions)personajes[(int)numero].GetComponent(typeof(playersFunctions));
			// Only companions that are waiting can be given a new target, so one already chasing
			// keeps its target.
			if(funcionNumero.estados=="enPosicion" || funcionNumero.estados=="esperandoSgteObjetivo")
			{
			funcionNumero.target=monstruo1Object[i];
			funcionNumero.estados="persiguiendoObjetivo";
			}
		}
		}

			
		}
	}
	}



	
	/// <summary>
	/// Points each live monster at the nearest hero; ties go to the hero with the higher index.
	/// </summary>
	public void buscandoPersonajesMonstruos() {
		
		for(int i=0;i<monstruo1Object.Length;i++)
	{
		if(monstruo1Object[i]!=null)
		{
		enemigosIA monsterFunction=(enemigosIA)monstruo1Object[i].GetComponent(typeof(enemigosIA));
		if(monsterFunction.Vida>0)
		{
			// This counts array slots, not living heroes, so destroyed heroes are still counted.
			int jugadoresVivos=personajes.Length;


			if(jugadoresVivos==1)
			{
				monsterFunction.targetObject=personajes[0];

			}
			if(jugadoresVivos==2)
			{
			float distancePersonaje1=Vector3.Distance(personajes[0].transform.position,monstruo1Object[i].transform.position);				
			float distancePersonaje2=Vector3.Distance(personajes[1].transform.position,monstruo1Object[i].transform.position);
			if(distancePersonaje1<distancePersonaje2)
			{
				monsterFunction.targetObject=personajes[0];
				
			}else if(distancePersonaje1>=distancePersonaje2){
				monsterFunction.targetObject=personajes[1];
			}

			}
			if(jugadoresVivos==3)
			{
			//Calculamos las 3 distancias
			float distancePersonaje1=Vector3.Distance(personajes[0].transform.position,monstruo1Object[i].transform.position);

				float distancePersonaje2=Vector3.Distance(personajes[1].transform.position,monstruo1Object[i].transform.position);
				
				float distancePersonaje3=Vector3.Distance(personajes[2].transform.position,monstruo1Object[i].transform.position);
			if(distancePersonaje1<distancePersonaje2)
			{
				if(distancePersonaje1<distancePersonaje3)
				{
					monsterFunction.targetObject=personajes[0];
				}else{monsterFunction.targetObject=personajes[2];}
				
			}else if(distancePersonaje1>=distancePersonaje2)
			{
				if(distancePersonaje2<distancePersonaje3)
				{
					monsterFunction.targetObject=personajes[1];
				}else{monsterFunction.targetObject=personajes[2];}
			}

			
			}
		}
		}
	}


	}


	/// <summary>
	/// Maps mana to one of 21 bar frames in steps of 5, e.g. 100 gives frame 0, 50 gives frame 10
	/// and 0 gives frame 20; any value that is not a multiple of 5 leaves the frame unchanged.
	/// </summary>
	public void calcularMana(double numero)
	{
		VidaManaAnimacion funcion=(VidaManaAnimacion)mana.GetComponent(typeof(VidaManaAnimacion));
	
		if(numero==100)funcion.textureActual=0;
		if(numero==95)funcion.textureActual=1;
		if(numero==90)funcion.textureActual=2;
		if(numero==85)funcion.textureActual=3;
		if(numero==80)funcion.textureActual=4;
		if(numero==75)funcion.textureActual=5;
		if(numero==70)funcion.textureActual=6;
		if(numero==65)funcion.textureActual=7;
		if(numero==60)funcion.textureActual=8;
		if(numero==55)funcion.textureActual=9;
		if(numero==50)funcion.textureActual=10;
		if(numero==45)funcion.textureActual=11;
		if(numero==40)funcion.textureActual=12;
		if(numero==35)funcion.textureActual=13;
		if(numero==30)funcion.textureActual=14;
		if(numero==25)funcion.textureActual=15;
		if(numero==20)funcion.textureActual=16;
		if(numero==15)funcion.textureActual=17;
		if(numero==10)funcion.textureActual=18;
		if(numero==5)funcion.textureActual=19;
		if(numero==0)funcion.textureActual=20;
		


	}


	/// <summary>
	/// Refreshes the bar only when mana changes; the starting value of 1000 forces a refresh on the
	/// first frame.
	/// </summary>
	public void actualizandoMana()
	{
		playersFunctions jugador=(playersFunctions)personajes[0].GetComponent(typeof(playersFunctions));
		
		if(manaActual!=jugador.Mana)
		{
			calcularMana(jugador.Mana);
			manaActual=jugador.Mana;
		}
	}

	/// <summary>
	/// Runs only with exactly one finger down; a touch that lands on a panel selects ability 1, 2
	/// or 3, and overlapping panels resolve to the highest number.
	/// </summary>
	public void actualizandoPaneles2D()
	{

		if(fingerCountTemp==1)
		{	

		for (int i=0;i<Input.touchCount;i++) {
			if(Input.GetTouch(i).phase==TouchPhase.Began || Input.GetTouch(i).phase==TouchPhase.Moved || Input.GetTouch(i).phase==TouchPhase.Stationary)
			{
				if(!Gui1.guiTexture.HitTest(Input.GetTouch(i).position))
				{
					if(!Gui2.guiTexture.HitTest(Input.GetTouch(i).position))
					{
						if(!Gui3.guiTexture.HitTest(Input.GetTouch(i).position))
						{
						// Touches outside all three panels are skipped, so they do not set
						// ensimaDePaneles.
						continue;
						}
					}
				}

				if(Gui1.guiTexture.HitTest(Input.GetTouch(i).position)){
					tipoDehabilidad=1;
				}
				
				if(Gui2.guiTexture.HitTest(Input.GetTouch(i).position)){
					tipoDehabilidad=2;
				}

				if(Gui3.guiTexture.HitTest(Input.GetTouch(i).position)){
					tipoDehabilidad=3;
				}
				

				ensimaDePaneles=true;
			}


		}
		}

		
	}

	/// <summary>
	/// Ended and canceled touches are excluded, so a finger that is lifting does not count.
	/// </summary>
	public void contandoDedos()
	{
		//Esto es  para contar cuantos dedos hay, al tocar la pantalla
		int fingerCount=0;
		foreach (Touch touch in Input.touches){
			if (touch.phase!= TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
				fingerCount++;
		}
		fingerCountTemp=fingerCount;
	}

	/// <summary>
	/// With no finger down, ability 100 acts as a "no panel chosen" value and the panel flag is
	/// cleared.
	/// </summary>
	public void cambiarPoderes()
	{
		//Ahora, si usas tu movil , te saldran paneles, para cambiar tus poderes;
		if(fingerCountTemp==0)
		{
			tipoDehabilidad=100;
			ensimaDePaneles=false;
		}

	}
	// Update is called once per frame
	public void Update () {

		//Actualizaremos siempre si hay personajes, sobretodo cuando se usa el evento de animacion
		if(personajes.Length>=1)
		{


		// The touch steps run in a fixed order: the finger count comes first because both later
		// steps read it.
		if(cerrarAplicacion.androidSo){
		contandoDedos();
		cambiarPoderes();
		actualizandoPaneles2D();
		}




		int jugadoresVivos=personajesModelos.Length;

		
		
		if(jugadoresVivos==2)buscandoEnemigosIA1(1);
		
		if(jugadoresVivos==3)
		{
		buscandoEnemigosIA1(1);
		buscandoEnemigosIA1(2);
		}
		buscandoPersonajesMonstruos();




		//Personajes siempre actualizamos:
		actualizandoMana();
			


		}
	}
}
