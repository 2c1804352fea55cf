/*
 * Each frame, once naveVida.vida is zero or less or the progress bar is at 0.99, destroys
 * SalidaEnemigos and, outside levels 10 and 20, turns off the active MeshColliders under nave.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

	public VidaNave naveVida;
	public GameObject nave;
	public GameObject SalidaEnemigos;
	private GameObject barraProgreso;
	private UISprite spriteBarraProgreso;
	private int curLavel;

	void Start () {

		curLavel = PlayerPrefs.GetInt ("currentLavel");

		barraProgreso = GameObject.FindGameObjectWithTag ("cargaBarraProgreso");

		spriteBarraProgreso = barraProgreso.GetComponent<UISprite> ();
	}
	
	// Update is called once per frame
	void Update () {


		// Nothing disables this component, so once the condition holds this block repeats on every
		// later frame.
		if (naveVida.vida <= 0 || spriteBarraProgreso.fillAmount >= 0.99f) 
		{
			Destroy (SalidaEnemigos);

			//se dejan de detectar colisiones
			if (curLavel != 10 && curLavel != 20 && nave != null)
			{
				MeshCollider[] partes = nave.GetComponentsInChildren<MeshCollider>();

				foreach (MeshCollider parte in partes)
				{
					parte.enabled = false;
				}

			}

		}


	}
}
