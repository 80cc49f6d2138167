/*
 * Checks the Ia scene built by EscenaIa: heroes and enemies are copies made in the first frame's
 * Start, a click is a mouse position held for one frame, and the stub camera looks straight down
 * from its own spot shifted by the screen point, so screen (x, y) lands at world x plus camera x,
 * z plus camera z.
 */
using UnityEngine;
using Xunit;
using static Escenas;

public class IaTests : Escena
{
	static void Clic(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.held.Add(KeyCode.Mouse0);
		Cuadros(1);
		Input.held.Clear();
	}

	static Vector3[] Posiciones(string nombre)
	{
		return GameObject.scene.FindAll(o => o.name == nombre).ConvertAll(o => o.transform.position).ToArray();
	}

	[Fact]
	public void Start_creaCadaJugadorYEnemigoConSuModeloEnSuPunto()
	{
		Ia ia = EscenaIa(2, 3);
		// Set before the first frame, since Start copies the models then; the third point, (10, 0,
		// 10), gets the jefe copy.
		ia.modelosMonstruos[2] = Objeto("jefe", enEscena: false);
		Cuadros(1);
		Assert.Equal(new[] { new Vector3(0, 0, 0), new Vector3(50, 0, 0) }, Posiciones("heroe(Clone)"));
		Assert.Equal(new[] { new Vector3(0, 0, 10), new Vector3(5, 0, 10) }, Posiciones("enemigo(Clone)"));
		Assert.Equal(new[] { new Vector3(10, 0, 10) }, Posiciones("jefe(Clone)"));
	}

	[Fact]
	public void ClicEnElSuelo_elHeroeCorreHastaElPuntoYSeDetiene()
	{
		EscenaIa(1, 1);
		// The camera at (0, 10, -5) sends the ray from (10, 10, 0) down onto the ground at y -0.5.
		Clic(10, 5);
		GameObject heroe = GameObject.Find("heroe(Clone)");
		animacionPlayer funcion = (animacionPlayer)heroe.GetComponent(typeof(animacionPlayer));
		Assert.Equal("corriendo", funcion.estadosPlayer);
		Assert.Equal(new Vector3(10, 0, 0), funcion.targetPosition);
		Assert.Equal(new Vector3(4, 0, 0), heroe.transform.position);
		// Facing +x: LookAt turns by atan2(10, 0) / 2 = π/4, and sin(π/4) ≈ 0.7071.
		Assert.Equal(0.7071, heroe.transform.rotation.y, 3);
		Assert.Equal("Run", heroe.animation.playing);
		Cuadros(4);
		Assert.Equal(new Vector3(10, 0, 0), heroe.transform.position);
		Assert.Equal("standbye", funcion.estadosPlayer);
		Assert.Equal("Standbye", heroe.animation.playing);
	}

	[Fact]
	public void ClicEnUnEnemigo_elHeroeLoAtacaConLaLineaLibre()
	{
		Ia ia = EscenaIa(1, 1);
		// The ray from (0, 10, 10) meets the enemy's box top at y 1 before the ground's at y -0.5.
		Clic(0, 15);
		GameObject heroe = GameObject.Find("heroe(Clone)");
		GameObject enemigo = GameObject.Find("enemigo(Clone)");
		animacionPlayer funcion = (animacionPlayer)heroe.GetComponent(typeof(animacionPlayer));
		Assert.Equal("atacando", funcion.estadosPlayer);
		Assert.Same(enemigo, funcion.targetEnemy);
		// The line starts inside the hero's own box, which the stub's cast skips, so the first box
		// met is the enemy's.
		Assert.Equal("enemigo", ia.mandarRayo(new Vector3(0, 0.5f, 0), new Vector3(0, 0.5f, 10), enemigo));
	}

	[Fact]
	public void MandarRayo_otroEnemigoEnMedioEsErroneoSalvoEnLaCapa8()
	{
		Ia ia = EscenaIa(1, 2);
		Cuadros(1);
		GameObject[] enemigos = GameObject.scene.FindAll(o => o.name == "enemigo(Clone)").ToArray();
		enemigos[1].transform.position = new Vector3(0, 0, 5);
		Vector3 heroe = new Vector3(0, 0.5f, 0);
		Assert.Equal("erroneo", ia.mandarRayo(heroe, new Vector3(0, 0.5f, 10), enemigos[0]));
		enemigos[1].layer = 8;
		// On layer 8, like the heroes, the middle enemy is passed over.
		Assert.Equal("enemigo", ia.mandarRayo(heroe, new Vector3(0, 0.5f, 10), enemigos[0]));
		// Neither line reaches the enemy: the first meets the ground's top near x 6.7, the second
		// meets nothing; both give continuar.
		Assert.Equal("continuar", ia.mandarRayo(heroe, new Vector3(10, -1, 0), enemigos[0]));
		Assert.Equal("continuar", ia.mandarRayo(heroe, new Vector3(10, 0.5f, 0), enemigos[0]));
	}

	[Fact]
	public void Camara_sigueAlHeroeElegido()
	{
		Ia ia = EscenaIa(2, 1);
		ia.playerSelecto = 1;
		Cuadros(1);
		GameObject.scene.FindAll(o => o.name == "heroe(Clone)")[1].transform.position = new Vector3(3, 0, 4);
		Cuadros(1);
		// The camera keeps its start offset (0, 10, -5) over the chosen hero: (3, 0, 4) gives (3,
		// 10, -1).
		Assert.Equal(new Vector3(3, 10, -1), ia.camara.transform.position);
	}
}
