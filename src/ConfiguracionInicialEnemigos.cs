using UnityEngine;
using System.Collections;

/// <summary>
/// Writes the enemy tuning values for the current level into PlayerPrefs, where the spawn and enemy
/// scripts read them, so this must run before those reads.
/// </summary>
public class ConfiguracionInicialEnemigos : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine ("setCaracteristicaEnemigos");
	}
	
	/// <summary>
	/// Levels go in bands of five: 1-5 use primeraConfig, 6-10 segundaConfig, 11-15 tercerConfig,
	/// 16-20 cuartaConfig. Any other value, including 0 when "currentLavel" was never set, matches
	/// no case and writes nothing, so the values left from the last configured level stay in
	/// effect.
	/// </summary>
	IEnumerator setCaracteristicaEnemigos () {

		// The key is spelled "currentLavel" in every script that reads it; renaming it in one
		// place breaks the band lookup.
		string nivel = PlayerPrefs.GetInt ("currentLavel").ToString ();

		// The level is compared as a string, so a new level needs its own case label here.
		switch (nivel)
		{
		case "1":
			StartCoroutine("primeraConfig");
			break;
			
		case "2":
			StartCoroutine("primeraConfig");
			break;
			
		case "3":
			StartCoroutine("primeraConfig");
			break;
			
		case "4":
			StartCoroutine("primeraConfig");
			break;

		case "5":
			StartCoroutine("primeraConfig");
			break;

		case "6":
			StartCoroutine("segundaConfig");
			break;
			
		case "7":
			StartCoroutine("segundaConfig");
			break;
			
		case "8":
			StartCoroutine("segundaConfig");
			break;
			
		case "9":
			StartCoroutine("segundaConfig");
			break;
			
		case "10":
			StartCoroutine("segundaConfig");
			break;
			
		case "11":
			StartCoroutine("tercerConfig");
			break;
			
		case "12":
			StartCoroutine("tercerConfig");
			break;
			
		case "13":
			StartCoroutine("tercerConfig");
			break;
			
		case "14":
			StartCoroutine("tercerConfig");
			break;
			
		case "15":
			StartCoroutine("tercerConfig");
			break;
			
		case "16":
			StartCoroutine("cuartaConfig");
			break;
			
		case "17":
			StartCoroutine("cuartaConfig");
			break;
			
		case "18":
			StartCoroutine("cuartaConfig");
			break;
			
		case "19":
			StartCoroutine("cuartaConfig");
			break;
			
		case "20":
			StartCoroutine("cuartaConfig");
			break;


		}

		yield return null;
	}

	/// <summary>
	/// Easiest band. Enemy speeds are negative because enemies move toward the player along the
	/// negative axis. The shield value 0 means no enemy shield in this band.
	/// </summary>
	IEnumerator primeraConfig () {

		//configura la vida del asteroide
		PlayerPrefs.SetFloat ("vidaAsteroide", 3);
		//configura la velocidad del asteroide
		PlayerPrefs.SetFloat ("velocidadAsteroide", -6.5f);
		//configura la cantidad de tiempo entre la tandas de aparicion del asteroide
		PlayerPrefs.SetFloat ("spawnWaitAsteroide", 2.5f);
		//configura la cantidad de tiempo entre que se empiezan a desplazar los asteroides y la aparicion
		PlayerPrefs.SetFloat ("startWaitAsteroide", 1f);
		//configura el tiempo entre una ronda de asteroide y otra
		PlayerPrefs.SetFloat ("waveWaitAsteroide", 1f);
		//configura la vida de la nave enemiga
		PlayerPrefs.SetFloat ("vidaNaveEnemiga", 3);
		//configura cuanto daño se necesita para destruir el shield del enemigo
		PlayerPrefs.SetFloat ("shieldEnemigo2", 0);
		//configura la velocidad de la nave enemiga
		PlayerPrefs.SetFloat ("velocidadNaveEnemiga", -6.5f);
		//configura la cantidad de tiempo entre las tandas de aparicion de la nave enemiga
		PlayerPrefs.SetFloat ("spawnWaitNaveEnemiga", 6f);
		//configura la cantidad de tiempo entre que se empiezan a desplazar las naves y la aparicion
		PlayerPrefs.SetFloat ("startWaitNaveEnemiga", 6f);
		//configura el tiempo entre una ronda de naves enemigas
		PlayerPrefs.SetFloat ("waveWaitNaveEnemiga", 1f);
		//configura el dano por segundo
		PlayerPrefs.SetFloat ("valorBarraProgreso", Time.fixedDeltaTime/90);

		// Save writes the values to disk at once rather than waiting for a normal quit.
		PlayerPrefs.Save ();

		yield return null;
	}

	/// <summary>
	/// Second band: more health, faster enemies and shorter spawn waits than primeraConfig.
	/// </summary>
	IEnumerator segundaConfig () {
		//configura la vida del asteroide
		PlayerPrefs.SetFloat ("vidaAsteroide", 3.5f);
		//configura la velocidad del asteroide
		PlayerPrefs.SetFloat ("velocidadAsteroide", -7f);
		//configura la cantidad de tiempo entre la tandas de aparicion del asteroide
		PlayerPrefs.SetFloat ("spawnWaitAsteroide", 2f);
		//configura la cantidad de tiempo entre que se empiezan a desplazar los asteroides y la aparicion
		PlayerPrefs.SetFloat ("startWaitAsteroide", 1f);
		//configura el tiempo entre una ronda de asteroide y otra
		PlayerPrefs.SetFloat ("waveWaitAsteroide", 1f);
		//configura la vida de la nave enemiga
		PlayerPrefs.SetFloat ("vidaNaveEnemiga", 3.5f);
		//configura cuanto daño se necesita para destruir el shield del enemigo
		PlayerPrefs.SetFloat ("shieldEnemigo2", 0);
		//configura la velocidad de la nave enemiga
		PlayerPrefs.SetFloat ("velocidadNaveEnemiga", -7.5f);
		//configura la cantidad de tiempo entre las tandas de aparicion de la nave enemiga
		PlayerPrefs.SetFloat ("spawnWaitNaveEnemiga", 5f);
		//configura la cantidad de tiempo entre que se empiezan a desplazar las naves y la aparicion
		PlayerPrefs.SetFloat ("startWaitNaveEnemiga", 5f);
		//configura el tiempo entre una ronda de naves enemigas
		PlayerPrefs.SetFloat ("waveWaitNaveEnemiga", 1f);
		//configura el dano por segundo
		PlayerPrefs.SetFloat ("valorBarraProgreso", Time.fixedDeltaTime/120);

		// The progress step is fixedDeltaTime/120. With the default 0.02 s step that is about
		// 0.000167 per physics step, so the bar fills in about 120 s of play.
		PlayerPrefs.Save ();


		yield return null;
	}

	/// <summary>
	/// Third band. It is the first band with an enemy shield (2).
	/// </summary>
	IEnumerator tercerConfig () {
		//configura la vida del asteroide
		PlayerPrefs.SetFloat ("vidaAsteroide", 4f);
		//configura la velocidad del asteroide
		PlayerPrefs.SetFloat ("velocidadAsteroide", -7.5f);
		//configura la cantidad de tiempo entre la tandas de aparicion del asteroide
		PlayerPrefs.SetFloat ("spawnWaitAsteroide", 1.5f);
		//configura la cantidad de tiempo entre que se empiezan a desplazar los asteroides y la aparicion
		PlayerPrefs.SetFloat ("startWaitAsteroide", 1f);
		//configura el tiempo entre una ronda de asteroide y otra
		PlayerPrefs.SetFloat ("waveWaitAsteroide", 1f);
		//configura la vida de la nave enemiga
		PlayerPrefs.SetFloat ("vidaNaveEnemiga", 4f);
		//configura cuanto daño se necesita para destruir el shield del enemigo
		PlayerPrefs.SetFloat ("shieldEnemigo2", 2f);
		//configura la velocidad de la nave enemiga
		PlayerPrefs.SetFloat ("velocidadNaveEnemiga", -8f);
		//configura la cantidad de tiempo entre las tandas de aparicion de la nave enemiga
		PlayerPrefs.SetFloat ("spawnWaitNaveEnemiga", 4f);
		//configura la cantidad de tiempo entre que se empiezan a desplazar las naves y la aparicion
		PlayerPrefs.SetFloat ("startWaitNaveEnemiga", 4f);
		//configura el tiempo entre una ronda de naves enemigas
		PlayerPrefs.SetFloat ("waveWaitNaveEnemiga", 1f);
		//configura el dano por segundo
		PlayerPrefs.SetFloat ("valorBarraProgreso", Time.fixedDeltaTime/150);

		PlayerPrefs.Save ();

		yield return null;
	}

	/// <summary>
	/// Hardest band. The progress divisor of 180 means about 180 s of play to fill the bar, against
	/// 90 s in primeraConfig.
	/// </summary>
	IEnumerator cuartaConfig () {
		//configura la vida del asteroide
		PlayerPrefs.SetFloat ("vidaAsteroide", 5f);
		//configura la velocidad del asteroide
		PlayerPrefs.SetFloat ("velocidadAsteroide", -7.75f);
		//configura la cantidad de tiempo entre la tandas de aparicion del asteroide
		PlayerPrefs.SetFloat ("spawnWaitAsteroide", 1f);
		//configura la cantidad de tiempo entre que se empiezan a desplazar los asteroides y la aparicion
		PlayerPrefs.SetFloat ("startWaitAsteroide", 1f);
		//configura el tiempo entre una ronda de asteroide y otra
		PlayerPrefs.SetFloat ("waveWaitAsteroide", 1f);
		//configura la vida de la nave enemiga
		PlayerPrefs.SetFloat ("vidaNaveEnemiga", 5f);
		//configura cuanto daño se necesita para destruir el shield del enemigo
		PlayerPrefs.SetFloat ("shieldEnemigo2", 4f);
		//configura la velocidad de la nave enemiga
		PlayerPrefs.SetFloat ("velocidadNaveEnemiga", -8.5f);
		//configura la cantidad de tiempo entre las tandas de aparicion de la nave enemiga
		PlayerPrefs.SetFloat ("spawnWaitNaveEnemiga", 3f);
		//configura la cantidad de tiempo entre que se empiezan a desplazar las naves y la aparicion
		PlayerPrefs.SetFloat ("startWaitNaveEnemiga", 3f);
		//configura el tiempo entre una ronda de naves enemigas
		PlayerPrefs.SetFloat ("waveWaitNaveEnemiga", 1f);
		//configura el dano por segundo
		PlayerPrefs.SetFloat ("valorBarraProgreso", Time.fixedDeltaTime/180);

		PlayerPrefs.Save ();

		yield return null;
	}

}
