/*
 * Sizes and places UI elements to fit the screen aspect. Start turns Camera.main.aspect into a
 * panel width, then starts the coroutines for the current scene. All of them read the shared
 * widthPanel field, which is set before any of them starts. The menu scene resizes its bottom
 * panel and moves the sound button and three bottom buttons; any other scene resizes the tips,
 * score and life panels and the shoot button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cambiarTamañoPanel : MonoBehaviour {
	float widthPanel;
	public Transform botonSonido;
	Transform btnMenu;
	Transform btnLvl;
	Transform btnInv;
	// Use this for initialization
	IEnumerator Start () {
		float aspectoCamara = Camera.main.aspect;
		// The thresholds run in descending order and the first match wins, so an aspect of 1.7
		// gives 1103. Each width is roughly 661 times its threshold (1.5 → 992). An aspect below
		// 1.333333 leaves widthPanel at 0.
		if (aspectoCamara >= 1.8f) {
			widthPanel = 1190;
		}else if (aspectoCamara >= 1.779166f) {
			widthPanel = 1177;
		} else if (aspectoCamara >= 1.777778f) {
			widthPanel = 1176;
		}else if (aspectoCamara >= 1.706667f) {
			widthPanel = 1130;
		} else if (aspectoCamara >= 1.666667f) {
			widthPanel = 1103;
		} else if (aspectoCamara >= 1.6f) {
			widthPanel = 1058;
		} else if (aspectoCamara >= 1.5625f) {
			widthPanel = 1033;
		} else if (aspectoCamara >= 1.555556f) {
			widthPanel = 1029;
		} else if (aspectoCamara >= 1.52f) {
			widthPanel = 1005;
		} else if (aspectoCamara >= 1.5f) {
			widthPanel = 992;
		} else if (aspectoCamara >= 1.333333f) {
			widthPanel = 880;
		} 

				if (Application.loadedLevelName == "MenuPrincipal") {
					StartCoroutine ("ajustarPanelEscenaMenu");
					StartCoroutine ("ajustarPosicionBtnSonido");
					StartCoroutine ("ajustarPosicionBotonesInferires");
				} else {
            StartCoroutine ("ajustarPanelEscenaLoading");
			StartCoroutine ("ajustarPanelesEscenaPrincipal");
			StartCoroutine ("ajustarBotonDisparoEscenaPrincipal");
				}


		yield return null;
	}
	IEnumerator ajustarPanelEscenaLoading(){
		UISprite panel = GameObject.FindWithTag ("PanelTips").GetComponent<UISprite> ();
		panel.width = (int)widthPanel;

		yield return null;
	}
	IEnumerator ajustarPanelesEscenaPrincipal(){
		UISprite panelScore = GameObject.FindWithTag ("PanelScore").GetComponent<UISprite> ();
		UISprite panelVida = GameObject.FindWithTag ("PanelVida").GetComponent<UISprite> ();
		panelScore.width = (int)widthPanel;
		panelVida.width = (int)widthPanel;
		yield return null;
	}
	IEnumerator ajustarBotonDisparoEscenaPrincipal(){
		Transform btnDisparoPos = GameObject.FindWithTag ("btnDisparo").GetComponent<Transform> ();
		BoxCollider btnDisparoColl = GameObject.FindWithTag ("btnDisparo").GetComponent<BoxCollider> ();
		// Integer division truncates: 1103 / 7 gives 157, and 1176 / 7 gives 168.
		float xSize = (int)widthPanel / 7;
		Vector3 posBtnDisparo = new Vector3 (xSize, -10, 500);
		btnDisparoPos.localPosition = posBtnDisparo;
		// Float division: 1176 / 1.5 gives a collider width of 784, two thirds of the panel.
		float anchoBtn = (int)widthPanel / 1.5f;
		Vector3 btnCollider = new Vector3 (anchoBtn, -390, 1);
		btnDisparoColl.size = btnCollider;
		yield return null;
	}
	IEnumerator ajustarPanelEscenaMenu(){
		UISprite panel = GameObject.FindWithTag ("PanelInferiorMenu").GetComponent<UISprite> ();
		panel.width = (int)widthPanel;
		
		yield return null;
	}
	IEnumerator ajustarPosicionBtnSonido(){
		// This places the sound button 100 units inside the left half-width. A width of 1176 gives
		// -(588 - 100) = -488.
		float x = -((widthPanel / 2f) - 100f);
		Vector3 posbtnSonido = new Vector3 (x, botonSonido.localPosition.y, 500);
		botonSonido.localPosition = posbtnSonido;
		yield return null;
	}
	IEnumerator ajustarPosicionBotonesInferires(){
		btnMenu = GameObject.FindWithTag ("btnPanelMenu").GetComponent<Transform> ();
		btnLvl = GameObject.FindWithTag ("btnPanelLevels").GetComponent<Transform> ();
		btnInv = GameObject.FindWithTag ("btnPanelInventario").GetComponent<Transform> ();
		float xPos = widthPanel;
		// The menu and inventory buttons sit a quarter width either side of centre, ±294 for a
		// width of 1176. The levels button stays at 0.
		Vector3 posMenu = new Vector3 (-(xPos / 4f),25,0);
		btnMenu.localPosition = posMenu;
		Vector3 posLvl = new Vector3 (0,25,0);
		btnLvl.localPosition = posLvl;
		Vector3 posInv = new Vector3 (xPos / 4f, 25, 0);
		btnInv.localPosition = posInv;
		yield return null;
	}

}
