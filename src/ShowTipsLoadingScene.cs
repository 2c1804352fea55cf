/*
 * Cycles one label on a loading screen through seven gameplay tips, fading it out and back in.
 * Awake reads the saved tip index from PlayerPrefs, shows the label at full alpha and fills in the
 * text. FixedUpdate waits until one second has built up, then moves alpha by 0.01 per step. Each
 * time alpha hits zero it advances and saves the index, wrapping past 6 back to 0, and reruns
 * setLenguaje so the text changes while the label is invisible. setLenguaje picks the Spanish or
 * English text coroutine, and both read the shared index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShowTipsLoadingScene : MonoBehaviour {
	private string lenguaje;
	/// <summary>
	/// Time summed by FixedUpdate; it is never reset, so after the first second the fade runs on
	/// every fixed step.
	/// </summary>
	private float tiempo;
	public UILabel labelTip1;
	/// <summary>
	/// Current tip index, kept in the range 0–6 and saved under "tipText" so the next loading
	/// screen continues the sequence.
	/// </summary>
	private int contar;
	/// <summary>
	/// Fade direction: true means alpha is going down, false means it is going up.
	/// </summary>
	private bool fullAlpha = false;
	// Use this for initialization
	void Awake () {
		tiempo = 0f;
		contar = PlayerPrefs.GetInt ("tipText");
		labelTip1.alpha = 1f;
		fullAlpha = true;
		StartCoroutine ("setLenguaje");
	}
	
	void FixedUpdate () {

		tiempo += Time.deltaTime;
		if (tiempo >= 1) {
			if(fullAlpha){
				// At 0.01 per step a full fade out or in takes 100 fixed steps.
				labelTip1.alpha -= 0.01f;
			}
			if(!fullAlpha){
				labelTip1.alpha +=0.01f;
			}

			if(labelTip1.alpha >= 1f){
				fullAlpha = true;
				labelTip1.alpha = 1f;
			}
			// Alpha is clamped to 0 before advancing. Example: contar 6 becomes 7, which is above
			// 6, so 0 is stored and read back.
			if(labelTip1.alpha <= 0f){
				fullAlpha = false;
				labelTip1.alpha = 0f;
				contar+=1;
				if(contar > 6){
					PlayerPrefs.SetInt("tipText",0);
					contar = PlayerPrefs.GetInt("tipText");
				}else{
					PlayerPrefs.SetInt("tipText",contar);
				}
		
				PlayerPrefs.Save();
				// The text is swapped only at alpha 0, so the reader never sees it change.
				StartCoroutine("setLenguaje");
				
		
			}




		}
		
	
	}
	IEnumerator setLenguaje(){

		
		lenguaje = Application.systemLanguage.ToString();
		// Only "Spanish" gets Spanish tips. Every listed language, and any other, falls back to
		// the English texts.
		switch(lenguaje){
		case "Spanish":
			yield return StartCoroutine("tipTextEspañol");
			break;
		case "Arabic":
		case "Belarusian":
		case "Bulgarian":
		case "Czech":
		case "Danish":
		case "Dutch":
		case "Estonian":		
		case "Faroese":
		case "Finnish":
		case "French":
		case "German":
		case "Hebrew":
		case "Icelandic":
		case "Indonesian":
		case "Italian":
		case "Japanese":
		case "Latvian":
		case "Lithuanian":
		case "Norwegian":
		case "Polish":
		case "Portuguese":
		case "Romanian":
		case "Russian":
		case "SerboCroatian":
		case "Slovak":
		case "Slovenian":
		case "Swedish":
		case "Turkish":
			yield return StartCoroutine("tipTextIngles");				
			break;
		default:
			yield return StartCoroutine("tipTextIngles");							
			break;
		
		}
		yield return null;
	}
	
	IEnumerator tipTextEspañol(){
		// An index outside 0–6 matches no case and leaves the label text as it was.
		switch(contar){
		case 0:
			labelTip1.text = "Toca la pantalla para disparar.";
			break;			
		case 1:
			labelTip1.text = "Desliza el dedo detras de la nave para moverla arriba y abajo.";
			break;			
		case 2:
			labelTip1.text = "Destruye los objetivos, para sumar monedas.";
			break;
		case 3:
			labelTip1.text = "Con las monedas, Podes comprar items para mejorar la resistencia, armas y mas.";
			break;
		case 4:
			labelTip1.text = "Inicialmente tienes 3 oportunidades para ganar cada nivel.";
			break;
		case 5:
			labelTip1.text = "Puedes Incrementa a 5 las oportunidades para ganar cada nivel.";
			break;	
		case 6:
			labelTip1.text = "Puedes obtener monedas como premio de las publicidades.";
			break;		
		}
		yield return null;
	}
	IEnumerator tipTextIngles(){
		switch(contar){
		case 0:
			labelTip1.text = "Make a single tap on screen to shot.";
			break;			
		case 1:
			labelTip1.text = "Slide your finger behind the ship to move up and down.";
			break;			
		case 2:
			labelTip1.text = "Destroy objectives to get coins.";
			break;
		case 3:
			labelTip1.text = "With coins, you can buy items to improve the strength of the ship, weapons and more.";
			break;
		case 4:
			labelTip1.text = "Initially you have 3 chances to win each level.";
			break;
		case 5:
			labelTip1.text = "You can Increased to 5 opportunities to win each level.";
			break;	
		case 6:
			labelTip1.text = "You can get coins as a reward for advertisements.";
			break;		
		}
		yield return null;
	}
}
