using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Este script ilustra la rutina de la generación de naves enemigas
// en la pantalla y como interactuar con el game object para que
// sea visible en el juego
public class TirarEnemigos : MonoBehaviour
{
	// Se pre definen algunas variables
	public GameObject[] hazards;
	public Vector3 spawnValues;
	private int hazardCount;
	private float spawnWait;
	private float startWait;
	private float waveWait;
	public GameObject enemigo1;
	public GameObject enemigo2;

	// Al inicio del juego se referencian los valores generales de las naves enemigas con
	// respecto a la creación de las mismas
	void Start()
	{
		enabled = false;
		// Up to level 10 every slot holds enemigo1; from level 11 on, every slot holds enemigo2.
		int currentLavel = PlayerPrefs.GetInt("currentLavel");

		// The inspector array is overwritten, so its length sets the slot count but its contents
		// are ignored; it must not be empty or the Random.Range index fails.
		for (var i = 0; i < hazards.Length; i++)
		{
			if (currentLavel <= 10)
			{
				hazards[i] = enemigo1;
			}
			else
			{
				hazards[i] = enemigo2;
			}
		}


		hazardCount = 6;
		spawnWait = PlayerPrefs.GetFloat("spawnWaitNaveEnemiga");
		startWait = PlayerPrefs.GetFloat("startWaitNaveEnemiga");
		waveWait = PlayerPrefs.GetFloat("waveWaitNaveEnemiga");


		StartCoroutine(SpawnWaves());
	}
	// Se establecen las coordenadas de la posición global donde se generan las naves enemigas
	// tomando un prefab aleatorio de la variable hazards
	IEnumerator SpawnWaves()
	{
		yield return new WaitForSeconds(startWait);
		while (true)
		{
			for (int i = 0; i < hazardCount; i++)
			{
				GameObject hazard = hazards[Random.Range(0, hazards.Length)];
				// X is the integer 18, 19 or 20, because the int Random.Range excludes 21.
				Vector3 spawnPosition = new Vector3(Random.Range(18, 21), Random.Range(-spawnValues.y, spawnValues.y), 15);
				Quaternion spawnRotation = Quaternion.identity;
				Instantiate(hazard, spawnPosition, spawnRotation);
				// With 6 ships and a 6 s spawnWait, a wave takes 36 s, plus a 1 s waveWait.
				yield return new WaitForSeconds(spawnWait);
			}
			yield return new WaitForSeconds(waveWait);
		}
	}
}
