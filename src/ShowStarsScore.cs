/*
 * Shows the level-complete result once. Each frame, until it fires, it waits for the progress bar
 * to reach 0.99 on ordinary levels or for MurioElBoss on levels 10 and 20; then it disables the
 * ship's active mesh colliders on ordinary levels, plays the sound, shows one to three stars from
 * the stored oportunidades count, plays the well-done panel's tween forward and turns itself off.
 */
using UnityEngine;
using System.Collections;

public class ShowStarsScore : MonoBehaviour {

	public UI2DSprite estrella1, estrella2, estrella3;
	public AudioSource audioWellDone;
	private TweenPosition tweenWellDone;
	public GameObject Nave;
	private GameObject barraProgreso;
	private UISprite spriteBarraProgreso;
	private int currentLavel;
	/// <summary>
	/// Goes from 0 to 1 in prepareScore, so Update fires the result at most once.
	/// </summary>
	private int count;

	IEnumerator Start () 
	{
		currentLavel = PlayerPrefs.GetInt ("currentLavel");
		count = 0;

		barraProgreso = GameObject.FindGameObjectWithTag ("cargaBarraProgreso");
		spriteBarraProgreso = barraProgreso.GetComponent<UISprite> ();

		tweenWellDone = GameObject.FindGameObjectWithTag ("panelWellDone").GetComponent<TweenPosition> ();

		estrella1.enabled = false;
		
		estrella2.enabled = false;
		
		estrella3.enabled = false;

		yield return null;
	}

	void Update () 
	{

		if (count == 0)
		{

			if (currentLavel != 10 && currentLavel != 20)
			{
				if (spriteBarraProgreso.fillAmount >= 0.99f) 
				{
					
					MeshCollider[] partes = Nave.GetComponentsInChildren<MeshCollider>();
					
					foreach (MeshCollider parte in partes)
					{
						parte.enabled = false;
					}
					
					prepareScore();
					
				}
			
			}
			else
			{
				if(PlayerPrefs.GetString("MurioElBoss") == "True")
				   {
					prepareScore();
				}
			}
			
			
		}
	}

	void prepareScore ()
	{
		count++;
		
		// Only the exact string "False" plays the sound; a missing key stays silent.
		if(PlayerPrefs.GetString("disableSound") == "False")
		{
			audioWellDone.Play();
		}

		
		setStars ();
		tweenWellDone.PlayForward();

					enabled = false;

	}
	
	void setStars ()
	{
		int totalOpotunidades = PlayerPrefs.GetInt ("oportunidades");
		string aumetoDeOportunidades = PlayerPrefs.GetString ("aumetoDeOportunidades");
		
		//si no le pago por las oportunidades adicionales
		if (aumetoDeOportunidades == "False")
		{		
			// When aumetoDeOportunidades is "False", exactly 3, 2 or 1 gives that many stars; any
			// other count, such as 0 or 4, leaves all three hidden.
			if (totalOpotunidades == 3)
			{
				estrella1.enabled = true;
				
				estrella2.enabled = true;
				
				estrella3.enabled = true;
			}
			else if (totalOpotunidades == 2)
			{
				estrella1.enabled = true;

				estrella2.enabled = true;
					
				estrella3.enabled = false;
			}
			else if (totalOpotunidades == 1)
			{
				estrella1.enabled = true;
					
				estrella2.enabled = false;
					
				estrella3.enabled = false;
			}			
		}//si le pago por las oportunidades adicionales 
		else
		{
			
			
			// Otherwise 4 or more gives three stars, 2 or 3 gives two, and anything lower gives
			// one; for example 5 gives three.
			if (totalOpotunidades > 3)
			{
				estrella1.enabled = true;
				
				estrella2.enabled = true;
				
				estrella3.enabled = true;
			}
			else if (totalOpotunidades > 1)
			{
				estrella1.enabled = true;

				estrella2.enabled = true;

				estrella3.enabled = false;
			}
			else
			{
				estrella1.enabled = true;
				
				estrella2.enabled = false;
				
				estrella3.enabled = false;
			}
			
		}
		
		
		
	}
	
}
