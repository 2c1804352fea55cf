/*
 * Tracks the player's remaining chances in PlayerPrefs under "oportunidades". Start refills them
 * when none are left and resets the checkpoint. Update takes one chance when the ship's life
 * reaches zero, then plays the game-over sound and tween.
 */
using System.Collections;
using UnityEngine;

public class VidasJugador : MonoBehaviour
{
	public UILabel vidas;

	public int vida;

	public VidaNave nave;

	public bool descontarVida;

    public TweenPosition tweenGameOver;

    public AudioSource audioGameOver;

	public bool setVida = true;

    private IEnumerator Start()
	{
		if (PlayerPrefs.GetInt("oportunidades") <= 0)
		{
			PlayerPrefs.SetFloat("checkpoint", 0f);
			// The refill amount depends on the chances upgrade: 5 if "Coin10" is 1, otherwise 3.
			if (PlayerPrefs.GetInt("Coin10") == 1)
			{
				PlayerPrefs.SetInt("oportunidades", 5);
			}
			else
			{
				PlayerPrefs.SetInt("oportunidades", 3);
			}
			PlayerPrefs.Save();
		}
		vidas.text = PlayerPrefs.GetInt("oportunidades").ToString();
		descontarVida = true;
		yield return null;
	}

	private void Update()
	{
		if (nave.vida <= 0f && descontarVida)
        {
            if (PlayerPrefs.GetInt("oportunidades") > 0)
			{
				vida = PlayerPrefs.GetInt("oportunidades");
				vida--;
				PlayerPrefs.SetInt("oportunidades", vida);
				vidas.text = PlayerPrefs.GetInt("oportunidades").ToString();
				// Clearing this flag makes the loss count once per ship death. It is cleared only
				// when a chance is actually taken.
				descontarVida = false;
				PlayerPrefs.Save();
			}
            // Sound plays only when the stored string is exactly "False".
            if (PlayerPrefs.GetString("disableSound") == "False")
            {
                audioGameOver.Play();
            }
			tweenGameOver.PlayForward ();
		}
		
	}
}
