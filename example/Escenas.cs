// The game's scenes as the engine's editor builds them: scene objects, prefabs and the scripts' fields.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Escenas
{
	// A level load: an empty scene and no input.
	public static void Cargar()
	{
		GameObject.scene.Clear();
		Input.touches = new Touch[0];
		Input.held.Clear();
		Input.pressed.Clear();
	}

	// The splash: the "posicion" point, a first splash and, as its letrero, a second that ends on level historia.
	public static GameObject Presentacion()
	{
		Objeto("posicion", 1, 2, 3);
		GameObject presentacion = Objeto("presentacion"), letrero = Objeto("letrero", enEscena: false);
		foreach (GameObject pantalla in new[] { presentacion, letrero })
		{
			pantalla.AddComponent<GUITexture>();
			prendidoYapagado splash = pantalla.AddComponent<prendidoYapagado>();
			splash.colorNegro = new Color(0, 0, 0, 1);
			splash.colorLuz = new Color(1, 1, 1, 1);
			splash.duration = splash.apagadoTime = 1;
			splash.letrero = letrero;
			splash.terminar = pantalla == letrero;
		}
		return presentacion;
	}

	public static presionarAlgunboton Menu()
	{
		presionarAlgunboton menu = Objeto("menu").AddComponent<presionarAlgunboton>();
		menu.loading = Objeto("loading");
		menu.loadingEnglish = Objeto("loadingEnglish");
		menu.loading.active = menu.loadingEnglish.active = false;
		return menu;
	}

	// Escenario1: heroes appear at x 100, a monster point at each x given, panels Gui1..3 at screen x 0, 20, 40, and the mana bar.
	public static EscenarioDatos Escenario1(int modelos, params float[] monstruosX)
	{
		EscenarioDatos escenario = Objeto("escenario").AddComponent<EscenarioDatos>();
		escenario.camara = Objeto("camara");
		Objeto("companero1");
		Objeto("companero2");
		escenario.personajesModelos = new GameObject[modelos];
		for (int i = 0; i < modelos; i++) escenario.personajesModelos[i] = Modelo<playersFunctions>("heroe" + i);
		escenario.personajePosicion = Objeto("inicio", 100).transform;
		escenario.monstruoModelo1 = Modelo<enemigosIA>("monstruo");
		escenario.poscionesMonstruo1 = Array.ConvertAll(monstruosX, x => Objeto("punto", x).transform);
		escenario.mana = Objeto("mana");
		escenario.mana.AddComponent<VidaManaAnimacion>();
		escenario.Gui1 = Panel("Gui1", 0);
		escenario.Gui2 = Panel("Gui2", 20);
		escenario.Gui3 = Panel("Gui3", 40);
		Objeto("barraMana").AddComponent<scroll>().aTexture = new Texture();
		return escenario;
	}

	// The ia scene: heroes appear 50 apart along x on layer 8, enemies 5 apart at z 10, the camera above, the ground below.
	public static Ia EscenaIa(int jugadores, int enemigos)
	{
		Ia ia = Objeto("ia").AddComponent<Ia>();
		GameObject heroe = Modelo<animacionPlayer>("heroe"), enemigo = Objeto("enemigo", enEscena: false);
		heroe.layer = 8;
		heroe.AddComponent<Animation>();
		heroe.AddComponent<BoxCollider>().size = enemigo.AddComponent<BoxCollider>().size = new Vector3(1, 2, 1);
		enemigo.tag = "EnemigosTag";
		GameObject suelo = Objeto("suelo", 0, -1, 0);
		suelo.tag = "suelo";
		suelo.AddComponent<BoxCollider>().size = new Vector3(100, 1, 100);
		ia.camara = Objeto("camara", 0, 10, -5);
		ia.camara.tag = "MainCamera";
		ia.camara.AddComponent<Camera>();
		ia.numeroJugadores = jugadores;
		ia.numeroEnemigos = enemigos;
		ia.modelos = new GameObject[jugadores];
		ia.posicionPlayers = new Transform[jugadores];
		for (int i = 0; i < jugadores; i++)
		{
			ia.modelos[i] = heroe;
			ia.posicionPlayers[i] = Objeto("salida", 50 * i).transform;
		}
		ia.modelosMonstruos = new GameObject[enemigos];
		ia.posicionEnemigos = new Transform[enemigos];
		for (int i = 0; i < enemigos; i++)
		{
			ia.modelosMonstruos[i] = enemigo;
			ia.posicionEnemigos[i] = Objeto("guarida", 5 * i, 0, 10).transform;
		}
		return ia;
	}

	public static GameObject Objeto(string nombre, float x = 0, float y = 0, float z = 0, bool enEscena = true)
	{
		GameObject objeto = new GameObject(nombre, enEscena);
		objeto.transform.position = new Vector3(x, y, z);
		return objeto;
	}

	// A prefab: an asset, out of the scene.
	static GameObject Modelo<T>(string nombre) where T : Component, new()
	{
		GameObject modelo = Objeto(nombre, enEscena: false);
		modelo.AddComponent<T>();
		return modelo;
	}

	static GameObject Panel(string nombre, float x)
	{
		GameObject panel = Objeto(nombre);
		panel.AddComponent<GUITexture>().pixelInset = new Rect(x, 0, 10, 10);
		return panel;
	}

	public static List<T> Todos<T>() where T : Component
	{
		List<T> todos = new List<T>();
		foreach (GameObject objeto in GameObject.scene)
			if (objeto.GetComponent(typeof(T)) is T componente) todos.Add(componente);
		return todos;
	}

	public static void Cuadros(int numero)
	{
		for (int i = 0; i < numero; i++) MonoBehaviour.Frame();
	}
}
