/*
 * Translates the menu, level list, upgrade shop and popup labels into Spanish when the device
 * language is Spanish. Awake starts a coroutine that reads the system language and, for Spanish
 * only, runs a second coroutine that overwrites each label's text; for other languages the text
 * set in the scene stays.
 */
using UnityEngine;
using System.Collections;

public class SelectLenguaje : MonoBehaviour {

	private UILabel labelPlay;

	public UILabel botonSonido;

	//paneles
	public UILabel panelMenu;
	public UILabel panelNivel;
	public UILabel panelInventory;

	//menu
	public UILabel menuTitulo;
	public UILabel menuContinue;
	public UILabel menuNewGame;
	public UILabel menuRateApp;
	public UILabel menuQuit;

	//niveles
	public UILabel nivelTitulo;
	/// <summary>
	/// Twenty play-button labels, one per level, all set to the same word.
	/// </summary>
	public UILabel playLevel1;
	public UILabel playLevel2;
	public UILabel playLevel3;
	public UILabel playLevel4;
	public UILabel playLevel5;
	public UILabel playLevel6;
	public UILabel playLevel7;
	public UILabel playLevel8;
	public UILabel playLevel9;
	public UILabel playLevel10;
	public UILabel playLevel11;
	public UILabel playLevel12;
	public UILabel playLevel13;
	public UILabel playLevel14;
	public UILabel playLevel15;
	public UILabel playLevel16;
	public UILabel playLevel17;
	public UILabel playLevel18;
	public UILabel playLevel19;
	public UILabel playLevel20;

	//inventario
	public UILabel inventoryTitulo;
	public UILabel tituloItem1;
	public UILabel tituloItem2;
	public UILabel tituloItem3;
	public UILabel tituloItem4;
	public UILabel tituloItem5;
	public UILabel tituloItem6;
	public UILabel tituloItem7;
	public UILabel tituloItem8;

	public UILabel descripcionItem1;
	public UILabel descripcionItem2;
	public UILabel descripcionItem3;
	public UILabel descripcionItem4;
	public UILabel descripcionItem5;
	public UILabel descripcionItem6;
	public UILabel descripcionItem7;
	public UILabel descripcionItem8;
	/// <summary>
	/// Second description lines exist only for items 1, 2, 4 and 5.
	/// </summary>
	public UILabel descripcion2Item1;
	public UILabel descripcion2Item2;
	public UILabel descripcion2Item4;
	public UILabel descripcion2Item5;

	/// <summary>
	/// Buy labels cover items 1 to 7 and 9; item 8 has none here.
	/// </summary>
	public UILabel buyItem1;
	public UILabel buyItem2;
	public UILabel buyItem3;
	public UILabel buyItem4;
	public UILabel buyItem5;
	public UILabel buyItem6;
	public UILabel buyItem7;
	public UILabel buyItem9;

	//popups
	public UILabel newGameMsj;
	public UILabel newGameMsj2;
	public UILabel newGameYes;
	public UILabel newGameNo;
	public UILabel quitMsj;
	public UILabel quitYes;
	public UILabel quitno;






	/// <summary>
	/// Holds the enum name of Application.systemLanguage, for example "Spanish".
	/// </summary>
	private string lenguaje;

	void Awake ()
	{
		// Coroutines started by name must match the method name exactly; a rename stops the
		// translation without a compile error.
		StartCoroutine ("setLenguaje");
	}

	IEnumerator setLenguaje ()
	{
		// Enum ToString gives the member name, so the switch compares against names such as
		// "Spanish".
		lenguaje = Application.systemLanguage.ToString ();
		
		switch (lenguaje)
		{		
			
		case "Spanish":
			// The nested coroutine runs up to its first yield at once, so the Spanish texts are
			// written during Awake, before any Start runs.
			yield return StartCoroutine("español");
			
			break;
			
		}

		yield return null;
	}




	IEnumerator español ()
	{
		
		// Every label below must be assigned in the inspector; one missing reference throws and
		// leaves the remaining labels untranslated.
		if (lenguaje == "Spanish")
		{
			
			
			
			
			//niveles
			playLevel1.text = "Jugar";
			playLevel2.text = "Jugar";
			playLevel3.text = "Jugar";
			playLevel4.text = "Jugar";
			playLevel5.text = "Jugar";
			playLevel6.text = "Jugar";
			playLevel7.text = "Jugar";
			playLevel8.text = "Jugar";
			playLevel9.text = "Jugar";
			playLevel10.text = "Jugar";
			playLevel11.text = "Jugar";
			playLevel12.text = "Jugar";
			playLevel13.text = "Jugar";
			playLevel14.text = "Jugar";
			playLevel15.text = "Jugar";
			playLevel16.text = "Jugar";
			playLevel17.text = "Jugar";
			playLevel18.text = "Jugar";
			playLevel19.text = "Jugar";
			playLevel20.text = "Jugar";

			//buy
			buyItem1.text = "Comprar";
			buyItem2.text = "Comprar";
			buyItem3.text = "Comprar";
			buyItem4.text = "Comprar";
			buyItem5.text = "Comprar";
			buyItem6.text = "Comprar";
			buyItem7.text = "Comprar";
			buyItem9.text = "Comprar";


			//paneles
			panelMenu.text = "Menu";
			panelNivel.text = "Niveles";
			panelInventory.text = "Mejoras";

			//menu
			menuTitulo.text = "Menu";
			menuContinue.text = "Continue";
			menuNewGame.text = "Nuevo";
			menuRateApp.text = "Calificar!";
			menuQuit.text = "Salir";
			botonSonido.text = "Sonido";

			//niveles
			nivelTitulo.text = "Niveles";

			//inventario
			inventoryTitulo.text = "Mejoras";
			// Titles repeat across items; items 1, 2, 4 and 6 all get the same word.
			tituloItem1.text = "Disparo";
			tituloItem2.text = "Disparo";
			tituloItem3.text = "Nave";
			tituloItem4.text = "Disparo";
			tituloItem5.text = "Armadura";
			tituloItem6.text = "Disparo";
			tituloItem7.text = "Armadura";
			tituloItem8.text = "Vidas";

			descripcionItem1.text = "+Poderoso";
			descripcion2Item1.text = "+Veloz";
			descripcionItem2.text = "+Poderoso";
			descripcion2Item2.text = "+Veloz";
			descripcionItem3.text = "+Resistente";
			descripcionItem4.text = "+Poderoso";
			descripcion2Item4.text = "+Veloz";
			// Item 5's text is split across two labels, read together as one phrase.
			descripcionItem5.text = "Obtener";
			descripcion2Item5.text = "armadura";
			descripcionItem6.text = "Disparox2";
			descripcionItem7.text = "+Resistente";
			descripcionItem8.text = "+Vidas";


			//popups
			newGameMsj.text = "Esta seguro?";
			newGameMsj2.text = "Se perdera su progreso";
			newGameYes.text = "si";
			newGameNo.text = "No";
			quitMsj.text = "Deseas salir?";
			quitYes.text = "Si";
			quitno.text = "No";



			
		}
		
		// Yields once so the method can run as a coroutine; nothing happens after it.
		yield return null;
	}




}
