using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Escenas;

public class EscenarioDatosTests : Escena
{
	/// <summary>
	/// Puts the object at x on the x axis, with y and z reset to 0.
	/// </summary>
	static void Mover(Component componente, float x)
	{
		componente.gameObject.transform.position = new Vector3(x, 0, 0);
	}

	[Fact]
	public void Start_creaAlHeroeSusCompanerosYLosMonstruos()
	{
		// Start is called by hand, so no other script runs; monsters stand at x 10 and 20, the
		// heroes at the inicio point, x 100.
		EscenarioDatos escenario = Escenario1(3, 10, 20);
		escenario.Start();
		playersFunctions[] heroes = Todos<playersFunctions>().ToArray();
		enemigosIA[] monstruos = Todos<enemigosIA>().ToArray();
		Assert.Equal(new[] { "heroe0(Clone)", "heroe1(Clone)", "heroe2(Clone)" }, Array.ConvertAll(heroes, h => h.gameObject.name));
		Assert.Equal(new double[] { 0, 1, 2 }, Array.ConvertAll(heroes, h => h.id));
		Assert.Equal(new Vector3(100, 0, 0), heroes[2].gameObject.transform.position);
		Assert.Same(heroes[0].gameObject.transform, escenario.camara.transform.parent);
		Assert.Same(GameObject.Find("companero1"), heroes[1].encontrarPosicion);
		Assert.Same(GameObject.Find("companero2"), heroes[2].encontrarPosicion);
		Assert.Equal(new double[] { 0, 1 }, Array.ConvertAll(monstruos, m => m.idMonstruo));
		Assert.Equal(new Vector3(20, 0, 0), monstruos[1].gameObject.transform.position);
		Assert.All(monstruos, m => Assert.Same(heroes[0].gameObject, m.targetObject));
	}

	[Fact]
	public void Start_conOtroHeroeElegidoLoPonePrimeroYLosCompanerosSonLosDemas()
	{
		EscenarioDatos escenario = Escenario1(3, 10);
		// With model 1 chosen its copy comes first and gets id 0, the camera and the monsters'
		// aim; ids follow the order of the copies, not the models.
		escenario.playerActual = 1;
		escenario.Start();
		playersFunctions[] heroes = Todos<playersFunctions>().ToArray();
		Assert.Equal(new[] { "heroe1(Clone)", "heroe0(Clone)", "heroe2(Clone)" }, Array.ConvertAll(heroes, h => h.gameObject.name));
		Assert.Equal(new double[] { 0, 1, 2 }, Array.ConvertAll(heroes, h => h.id));
		Assert.Same(heroes[0].gameObject.transform, escenario.camara.transform.parent);
		Assert.Same(heroes[0].gameObject, Todos<enemigosIA>()[0].targetObject);
		heroes[0].Mana = 70;
		// Only EscenarioDatos.Update runs here, so it alone turns the first hero's mana of 70 into
		// bar frame 6.
		escenario.Update();
		Assert.Equal(6, ((VidaManaAnimacion)escenario.mana.GetComponent(typeof(VidaManaAnimacion))).textureActual);
	}

	[Fact]
	public void Companero_persigueAlPrimerMonstruoVivoCercano()
	{
		Escenario1(3, 0, 5, 30);
		Cuadros(1);
		playersFunctions[] heroes = Todos<playersFunctions>().ToArray();
		enemigosIA[] monstruos = Todos<enemigosIA>().ToArray();
		monstruos[0].Vida = 0;
		Mover(heroes[1], 0);
		// The dead monster at 0 is passed over, so hero 1 at 0 goes for the one at 5; hero 2,
		// still at 100, is 70 from the nearest and gets none.
		Cuadros(1);
		Assert.Same(monstruos[1].gameObject, heroes[1].target);
		Assert.Equal("persiguiendoObjetivo", heroes[1].estados);
		Assert.Null(heroes[2].target);
		Assert.Equal("enPosicion", heroes[2].estados);
	}

	[Fact]
	public void Companero_siguiendoConservaSuObjetivoYEsperandoTomaOtro()
	{
		Escenario1(2, 5, 30);
		Cuadros(1);
		playersFunctions companero = Todos<playersFunctions>()[1];
		enemigosIA[] monstruos = Todos<enemigosIA>().ToArray();
		Mover(companero, 0);
		Cuadros(1);
		Mover(companero, 30);
		// Now beside the monster at 30, the chasing companion still keeps the one at 5 until it is
		// set to wait for a next target.
		Cuadros(1);
		Assert.Same(monstruos[0].gameObject, companero.target);
		companero.estados = "esperandoSgteObjetivo";
		Cuadros(1);
		Assert.Same(monstruos[1].gameObject, companero.target);
	}

	[Fact]
	public void Monstruo_apuntaAlHeroeMasCercanoYEnEmpateAlDeMayorIndice()
	{
		Escenario1(3, 1, 15, 9);
		Cuadros(1);
		playersFunctions[] heroes = Todos<playersFunctions>().ToArray();
		for (int i = 0; i < 3; i++) Mover(heroes[i], 10 * i);
		// Heroes at 0, 10 and 20: the monster at 1 is nearest hero 0; the one at 15 is 5 from both
		// hero 1 and hero 2 and takes hero 2; the one at 9 is 1 from hero 1.
		Cuadros(1);
		Assert.Equal(new[] { heroes[0].gameObject, heroes[2].gameObject, heroes[1].gameObject }, Todos<enemigosIA>().ConvertAll(m => m.targetObject));
	}

	[Fact]
	public void Monstruo_conDosHeroesEmpataAlSegundoYMuertoNoCambia()
	{
		Escenario1(2, 2, 5, 0);
		Cuadros(1);
		playersFunctions[] heroes = Todos<playersFunctions>().ToArray();
		Mover(heroes[0], 0);
		Mover(heroes[1], 10);
		Todos<enemigosIA>()[2].Vida = 0;
		// Heroes at 0 and 10: the monster at 2 takes hero 0, the one at 5 ties at 5 and takes hero
		// 1; the dead one at 0 is expected on hero 1, not on hero 0 beside it.
		Cuadros(1);
		Assert.Equal(new[] { heroes[0].gameObject, heroes[1].gameObject, heroes[1].gameObject }, Todos<enemigosIA>().ConvertAll(m => m.targetObject));
	}

	[Fact]
	public void BarraDeMana_muestraElCuadroDelManaDelHeroe()
	{
		EscenarioDatos escenario = Escenario1(1);
		VidaManaAnimacion barra = (VidaManaAnimacion)escenario.mana.GetComponent(typeof(VidaManaAnimacion));
		Cuadros(1);
		playersFunctions heroe = Todos<playersFunctions>()[0];
		// These cases fit (100 − mana) / 5, so 70 gives 30 / 5 = 6; a mana of 42 is then expected
		// at frame 20, as for 0.
		foreach ((double mana, double cuadro) in new[] { (70.0, 6.0), (100.0, 0.0), (0.0, 20.0) })
		{
			heroe.Mana = mana;
			Cuadros(1);
			Assert.Equal(cuadro, barra.textureActual);
		}
		heroe.Mana = 42;
		Cuadros(1);
		Assert.Equal(20, barra.textureActual);
	}

	static void Dedos(params float[] posicionesX)
	{
		// Every finger begins this frame at screen height 5; no argument means no finger.
		Input.touches = Array.ConvertAll(posicionesX, x => new Touch { phase = TouchPhase.Began, position = new Vector2(x, 5) });
		Cuadros(1);
	}

	[Fact]
	public void Paneles_unDedoEligeLaHabilidadYNingunoLaQuita()
	{
		Escenario1(1);
		// Panels span x 0–10, 20–30 and 40–50, so 5, 25 and 45 hit Gui1, Gui2 and Gui3.
		foreach ((float x, double habilidad) in new[] { (5f, 1.0), (25f, 2.0), (45f, 3.0) })
		{
			Dedos(x);
			Assert.Equal(habilidad, EscenarioDatos.tipoDehabilidad);
			Assert.True(EscenarioDatos.ensimaDePaneles);
		}
		Dedos();
		Assert.Equal(100, EscenarioDatos.tipoDehabilidad);
		Assert.False(EscenarioDatos.ensimaDePaneles);
	}

	[Fact]
	public void Paneles_unToqueFueraODosDedosNoCambianNada()
	{
		Escenario1(1);
		Dedos(25);
		// A touch at 100 misses every panel and two fingers are not read, so the ability stays at
		// 2 from the first touch.
		Dedos(100);
		Dedos(5, 45);
		Assert.Equal(2, EscenarioDatos.tipoDehabilidad);
		Assert.True(EscenarioDatos.ensimaDePaneles);
	}

	[Fact]
	public void Scroll_cubreLaParteVaciaDeLaBarra()
	{
		Escenario1(1);
		cerrarAplicacion.capelordMana = 70;
		Cuadros(1);
		Assert.Equal(30, Todos<scroll>()[0].windowRect1.height);
	}

	[Fact]
	public void Scroll_deVidaSinTexturaAvisaDelError()
	{
		Escenario1(1);
		scroll barra = Todos<scroll>()[0];
		barra.tipo = "vida";
		barra.aTexture = null;
		cerrarAplicacion.capelordVida = 40;
		// The stub's Debug.LogError writes to Console.Error, so the frame runs with a StringWriter
		// there and the old writer returns before the checks.
		StringWriter errores = new StringWriter();
		TextWriter anterior = Console.Error;
		Console.SetError(errores);
		Cuadros(1);
		Console.SetError(anterior);
		// A life of 40 still gives a cover 60 high, 100 minus the life, despite the missing
		// texture.
		Assert.Equal(60, barra.windowRect1.height);
		Assert.Contains("Assign a Texture", errores.ToString());
	}
}
