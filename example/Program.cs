// The start: plays the engine's part. Scene by scene it builds the objects as the editor would
// (Escenas), runs frames with input and prints what the game's scripts made of it.
using System;
using UnityEngine;
using static Escenas;

// cerrarAplicacion.androidSo copies the platform once, when that class's statics are set up, so
// the platform is set before anything reads cerrarAplicacion.
Application.platform = RuntimePlatform.Android;// un movil, antes de que se lea cerrarAplicacion
// The stub never advances this, so each simulated frame counts as half a second.
Time.deltaTime = 0.5f;

Console.WriteLine("== splash ==");
Presentacion();
// Frames run until a script calls Application.LoadLevel, which in the stub only records the
// level's name.
for (int cuadro = 1; Application.loadedLevelName == null; cuadro++)
{
	Cuadros(1);
	GameObject visible = GameObject.scene.Find(o => o.guiTexture != null);
	Console.WriteLine($"frame {cuadro}: {visible.name} at {visible.transform.position}, colour {visible.guiTexture.color.r:0.##}");
}
Console.WriteLine($"level asked for: {Application.loadedLevelName}");

Console.WriteLine("== menu ==");
// Cargar resets scene and input only, so loadedLevelName keeps the splash's level unless the menu
// asks for another.
Cargar();
presionarAlgunboton menu = Menu();
Input.pressed.Add(KeyCode.Mouse0);
Cuadros(1);
Console.WriteLine($"click: loading shown {menu.loading.active}, loadingEnglish shown {menu.loadingEnglish.active}, level asked for: {Application.loadedLevelName}");

Console.WriteLine("== Escenario1 ==");
Cargar();
Escenario1(3, 90, 130);
cerrarAplicacion.capelordMana = 70;
// Gui2 spans screen x 20 to 30 and y 0 to 10, so a touch at (25, 5) lands on it; the tests expect
// ability 2.
Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(25, 5) } };
Cuadros(1);
// The heroes exist only once the first frame's Start has copied them; the tests expect mana 70 to
// show frame 6.
Todos<playersFunctions>()[0].Mana = 70;
Cuadros(1);
foreach (playersFunctions heroe in Todos<playersFunctions>())
	Console.WriteLine($"{heroe.gameObject.name} id {heroe.id}, state {heroe.estados}, target {heroe.target?.name ?? "none"}");
foreach (enemigosIA monstruo in Todos<enemigosIA>())
	Console.WriteLine($"{monstruo.gameObject.name} {monstruo.idMonstruo} at {monstruo.gameObject.transform.position} targets {monstruo.targetObject.name}");
Console.WriteLine($"hero mana 70: mana frame {Todos<VidaManaAnimacion>()[0].textureActual}");
Console.WriteLine($"touch on Gui2: ability {EscenarioDatos.tipoDehabilidad}, on panels {EscenarioDatos.ensimaDePaneles}");
Console.WriteLine($"capelordMana 70: bar cover height {Todos<scroll>()[0].windowRect1.height}");

Console.WriteLine("== ia ==");
Cargar();
Ia ia = EscenaIa(1, 1);
// From the camera at (0, 10, -5) this casts straight down from (10, 10, 0), past the hero's box,
// onto the ground's top at y -0.5.
Input.mousePosition = new Vector3(10, 5, 0);
Input.held.Add(KeyCode.Mouse0);
Console.WriteLine("click on the ground at (10, 0)");
animacionPlayer jugador;
do
{
	Cuadros(1);
	Input.held.Clear();
	jugador = Todos<animacionPlayer>()[0];
	Console.WriteLine($"{jugador.estadosPlayer} at {jugador.gameObject.transform.position}, clip {jugador.gameObject.animation.playing}, camera at {ia.camara.transform.position}");
} while (jugador.gameObject.animation.playing != "Standbye");
GameObject enemigo = GameObject.Find("enemigo(Clone)");
// With the camera following the hero to (10, 10, -5), this casts down from (0, 10, 10) and meets
// the enemy's box top at y 1 before the ground.
Input.mousePosition = new Vector3(-10, 15, 0);
Input.held.Add(KeyCode.Mouse0);
Cuadros(1);
Vector3 desde = jugador.gameObject.transform.position, hasta = enemigo.transform.position;
Console.WriteLine($"click on the enemy: {jugador.estadosPlayer} {jugador.targetEnemy.name}, clip {jugador.gameObject.animation.playing}");
Console.WriteLine($"mandarRayo: {ia.mandarRayo(new Vector3(desde.x, desde.y + 0.5f, desde.z), new Vector3(hasta.x, hasta.y + 0.5f, hasta.z), enemigo)}");
