using UnityEngine;

// The scripts share the engine's statics, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene, on a phone, as the start does.
public abstract class Escena
{
	protected Escena()
	{
		Escenas.Cargar();
		Application.platform = RuntimePlatform.Android;
		Application.loadedLevelName = null;
		Time.deltaTime = 0.5f;
		Time.timeScale = 1;
	}
}
