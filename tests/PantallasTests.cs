/*
 * Tests step the intro and menu screens with Cuadros and check texture color, what stays in the
 * scene and Application.loadedLevelName. MenuConClic sets static language and permission flags and
 * queues a Mouse0 press before building the menu.
 */
using UnityEngine;
using Xunit;
using static Escenas;

public class PantallasTests : Escena
{
	[Fact]
	public void Presentacion_seEnciendeSeApagaYPasaAlLetreroQueCargaElEscenario()
	{
		GameObject presentacion = Presentacion();
		float[] rojos = new float[6];
		for (int i = 0; i < 6; i++)
		{
			Cuadros(1);
			rojos[i] = presentacion.guiTexture.color.r;
		}
		// Sampled once per step, red rises from 0.5 to 1, holds, then falls to 0.
		Assert.Equal(new[] { 0.5f, 1, 1, 0.5f, 0, 0 }, rojos);
		Cuadros(1);
		Assert.DoesNotContain(presentacion, GameObject.scene);
		Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("letrero(Clone)").transform.position);
		// The level name stays null through six more steps and becomes "historia" only on the
		// seventh.
		Cuadros(6);
		Assert.Null(Application.loadedLevelName);
		Cuadros(1);
		Assert.Equal("historia", Application.loadedLevelName);
	}

	static presionarAlgunboton MenuConClic(string idioma)
	{
		cerrarAplicacion.Idioma = idioma;
		camaraMenu.permisoPresionar = true;
		Input.pressed.Add(KeyCode.Mouse0);
		return Menu();
	}

	[Fact]
	public void Menu_unClicMuestraLaCargaYCargaElEscenario()
	{
		presionarAlgunboton menu = MenuConClic("Español");
		Cuadros(1);
		Assert.True(menu.loading.active);
		Assert.False(menu.loadingEnglish.active);
		Assert.Equal("Escenario1", Application.loadedLevelName);
	}

	[Fact]
	public void Menu_pausadoOSinPermisoNoHaceNadaYEnInglesMuestraLaCargaInglesa()
	{
		presionarAlgunboton menu = MenuConClic("English");
		// Neither a zero timeScale nor a false permisoPresionar lets the queued click load a
		// level; once permission returns, only the English loading object is shown.
		Time.timeScale = 0;
		Cuadros(1);
		Time.timeScale = 1;
		camaraMenu.permisoPresionar = false;
		Cuadros(1);
		Assert.False(menu.loadingEnglish.active);
		Assert.Null(Application.loadedLevelName);
		camaraMenu.permisoPresionar = true;
		Cuadros(1);
		Assert.True(menu.loadingEnglish.active);
		Assert.False(menu.loading.active);
	}
}
