using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Este script ilustra la rutina de la generación de asteroides
// en la pantalla y como interactuar con el game object para que
// sea visible en el juego
public class TirarAsteroides : MonoBehaviour
{
	// Se pre definen algunas variables
	public GameObject[] hazards;
	public Vector3 spawnValues;
	private int hazardCount;
	private float spawnWait;
	private float startWait;
	private float waveWait;

	// Al inicio del juego se referencian los valores generales del asteroides con
	// respecto a la creación del mismo
	void Start()
	{
		// Disabling stops Update and similar callbacks, but the coroutine started below keeps
		// running.
		enabled = false;
		hazardCount = 6;
		spawnWait = PlayerPrefs.GetFloat("spawnWaitAsteroide");
		startWait = PlayerPrefs.GetFloat("startWaitAsteroide");
		waveWait = PlayerPrefs.GetFloat("waveWaitAsteroide");


		// The loop never ends; it stops only when this object is destroyed or disabled.
		StartCoroutine(SpawnWaves());
	}
	// Se establecen las coordenadas de la posición global donde se generan los asteroides
	// tomando un prefab aleatorio de la variable hazards
	IEnumerator SpawnWaves()
	{
		yield return new WaitForSeconds(startWait);
		while (true)
		{
			for (int i = 0; i < hazardCount; i++)
			{
				GameObject hazard = hazards[Random.Range(0, hazards.Length)];
				// The int overload of Random.Range excludes the maximum, so X is 18, 19 or 20; Y
				// is a float within ±spawnValues.y.
				Vector3 spawnPosition = new Vector3(Random.Range(18,21), Random.Range(-spawnValues.y, spawnValues.y), 15);
				Quaternion spawnRotation = Quaternion.identity;
				Instantiate(hazard, spawnPosition, spawnRotation);
				// One wave lasts hazardCount × spawnWait; with 6 and 2.5 s that is 15 s, followed
				// by waveWait.
				yield return new WaitForSeconds(spawnWait);
			}
			yield return new WaitForSeconds(waveWait);
		}
	}
}
