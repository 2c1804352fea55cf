/*
 * Shows the current level number on the HUD and, when the device language is Spanish, replaces the
 * HUD, pause, result and boss labels with Spanish text during Awake.
 */
using UnityEngine;
using System.Collections;

public class SelectLenguajePrincipal : MonoBehaviour {

	private string lenguaje;

	public UILabel currentLavel;
	public UILabel currentLavelCount;
	public UILabel progreso;
	public UILabel labelPausa;
	public UILabel labelHome;
	public UILabel msjStar;
	public UILabel vida;
	public UILabel arma;
	public UILabel gameOver;
	public UILabel retry;
	public UILabel wellDone;
	public UILabel retry2;
	public UILabel next;
	public UILabel vidaBoss;

	void Awake ()
	{
		StartCoroutine ("setLenguaje");
	}

	IEnumerator setLenguaje ()
	{
		lenguaje = Application.systemLanguage.ToString ();

		// Written before the language check, so the level number shows in every language.
		currentLavelCount.text = PlayerPrefs.GetInt ("currentLavel").ToString ();

		switch (lenguaje)
		{		
			
		case "Spanish":
			yield return StartCoroutine("español");
			
			break;
			
		}
		
		yield return null;
	}

	IEnumerator español ()
	{
		currentLavel.text = "Nivel actual: ";
		progreso.text = "Progreso";
		labelPausa.text = "Pausar";
		labelHome.text = "Menu";
		msjStar.text = "Tocar para comenzar";
		vida.text = "Vida";
		arma.text = "Arma";
		gameOver.text = "Perdiste!";
		retry.text = "Reintentar";
		wellDone.text = "Completo!";
		retry2.text = "Reintentar";

		// Only this label may be left unassigned, so scenes without a next button still work;
		// every other field must be set.
		if (next != null)
			next.text = "Siguiente";

		vidaBoss.text = "Vida Jefe";

		yield return null;
	}

}
