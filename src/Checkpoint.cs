/*
 * Stores the player's progress along the level progress bar as a checkpoint of 0, 0.33 or 0.66
 * under "checkpoint", and Start uses that value to refill the bar. The value is saved once when
 * the ship's life reaches zero and again on quit. On quit a bar at 0.99 or more resets to 0,
 * except on levels 10 and 20 while "MurioElBoss" is "False".
 */
using UnityEngine;
using System.Collections;

public class Checkpoint : MonoBehaviour {

       
    public VidaNave nave;
    /// <summary>
    /// The save in Update runs only while this is 0, so it fires once per scene load.
    /// </summary>
    private int contar;

    private GameObject barraProgreso;
    private UISprite spriteBarraProgreso;
    

    IEnumerator Start()
    {
        contar = 0;
        barraProgreso = GameObject.FindGameObjectWithTag("cargaBarraProgreso");
        spriteBarraProgreso = barraProgreso.GetComponent<UISprite>();
        // A missing key reads as 0, so a first play starts with an empty bar.
        spriteBarraProgreso.fillAmount = PlayerPrefs.GetFloat("checkpoint");
      
        yield return null;
    }

    void Update()
    {
        if (nave.vida<=0 && contar == 0)
        {
            contar++;
            // This rounds down to the last third passed: a fill of 0.5 saves 0.33, and a fill of
            // 0.7 saves 0.66.
            if (spriteBarraProgreso.fillAmount >= 0.66f)
            {
                PlayerPrefs.SetFloat("checkpoint", 0.66f);
                PlayerPrefs.Save();
            }
            else
            {
                if (spriteBarraProgreso.fillAmount >= 0.33f)
                {

                    PlayerPrefs.SetFloat("checkpoint", 0.33f);
                }

                else
                {
                    PlayerPrefs.SetFloat("checkpoint", 0.0f);
                }
                PlayerPrefs.Save();
            }
           
        }
    }

    void OnApplicationQuit()
    {
     
            int currentLavel = PlayerPrefs.GetInt("currentLavel");

            if (currentLavel != 10 && currentLavel != 20)
            {
                resetCheckQuit();
            }
            else
            {
                resetCheckQuit10_20();

            }
        

    }
    private void resetCheckQuit() {

        // A bar at 0.99 or more counts as finished and clears the checkpoint instead of keeping
        // 0.66.
        if (spriteBarraProgreso.fillAmount < 0.99f) {  
          
            if (spriteBarraProgreso.fillAmount >= 0.66f)
            {
                PlayerPrefs.SetFloat("checkpoint", 0.66f);

            }
            else
            {
                if (spriteBarraProgreso.fillAmount >= 0.33f)
                {

                    PlayerPrefs.SetFloat("checkpoint", 0.33f);
                }

                else
                {
                    PlayerPrefs.SetFloat("checkpoint", 0.0f);
                }

            }
        }
        else
        {
            PlayerPrefs.SetFloat("checkpoint", 0.0f);
        }
        PlayerPrefs.Save();
    
    }

    private void resetCheckQuit10_20()
    {
        string murioEljefe = PlayerPrefs.GetString("MurioElBoss");
        // Until the boss is marked dead, even a full bar keeps 0.66 here rather than resetting to
        // 0.
        if (murioEljefe == "False")
        {
            if (spriteBarraProgreso.fillAmount >= 0.66f)
            {
                PlayerPrefs.SetFloat("checkpoint", 0.66f);

            }
            else
            {
                if (spriteBarraProgreso.fillAmount >= 0.33f)
                {

                    PlayerPrefs.SetFloat("checkpoint", 0.33f);
                }

                else
                {
                    PlayerPrefs.SetFloat("checkpoint", 0.0f);
                }

            }
        }
        else
        {
            resetCheckQuit();
        }
        PlayerPrefs.Save();
    }
}
