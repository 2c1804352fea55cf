/*
 * Once the player first presses in the playable band, this fills the level progress bar by a fixed
 * amount each physics step, starting from the saved checkpoint. Start also resets "MurioElBoss" to
 * "False", which Checkpoint reads on quit.
 */
using UnityEngine;

public class ComenzarTiempo : MonoBehaviour {

    private UISprite spriteBarraProgreso;
    private float tiempo;
    private Vector3 posicion;
    private bool comenzarTiempo;
    

   
    void Start()
    {
        comenzarTiempo = false;
        PlayerPrefs.SetString("MurioElBoss", "False");
        tiempo=PlayerPrefs.GetFloat("valorBarraProgreso");
        spriteBarraProgreso =GameObject.FindGameObjectWithTag("cargaBarraProgreso").GetComponent<UISprite>();
        spriteBarraProgreso.fillAmount = PlayerPrefs.GetFloat("checkpoint");
        
       
    }
    void FixedUpdate() {

        if (!comenzarTiempo)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                if (Input.touchCount > 0)
                {
                    posicion = Input.GetTouch(0).position;
                }
            }
            else if (Input.GetMouseButton(0))
            {
                posicion = Input.mousePosition;
            }


            if (posicion.y > (50) && posicion.y <Screen.height-50)
            {
                comenzarTiempo = true;
            }
        }
        else
        {
            // The increment is applied per fixed step, so 0.001 per step at a 0.02 s step fills an
            // empty bar in 20 seconds.
            spriteBarraProgreso.fillAmount += tiempo;
        }
    }
}
