/*
 * Starts a chosen level from a level-select screen. Each public botonPlayN method stores its level
 * number in botonTocado and calls loadlvl. loadlvl shows a loading indicator, resets lives and the
 * checkpoint in PlayerPrefs, logs an analytics event, saves the level as currentLavel, may show an
 * ad, and loads scene "1" asynchronously. Every level loads the same scene, so the chosen level is
 * passed on only through the saved PlayerPrefs values. The menu and ad components are looked up
 * once in Start, so Start must run before any button is pressed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class FuncionesBotonesLavels : MonoBehaviour {

    /// <summary>
    /// Both components are taken from the object tagged GameController in Start. If no such object
    /// exists, they stay null.
    /// </summary>
    private FuncionBotonesMenuPrincipal menuPrincipal;
    private MostrarAds ads;
    public GameObject activityIndicator;

    /// <summary>
    /// Level number of the last pressed button, from 1 to 20. It is 0 until a button is pressed.
    /// </summary>
    private int botonTocado;

	void Start () {
        botonTocado = 0;
        GameObject gameController = GameObject.FindGameObjectWithTag("GameController");
        if (gameController != null)
        {
            menuPrincipal = gameController.GetComponent<FuncionBotonesMenuPrincipal>();
            ads = gameController.GetComponent<MostrarAds>();
        }
    }

    /// <summary>
    /// Runs the full start sequence for the level held in botonTocado. currentLavel is written
    /// inside the switch and persisted by the Save after it, before the scene load begins. A value
    /// outside 1 to 20 matches no case, so currentLavel keeps its previous value and no analytics
    /// event is sent, but the ad and the scene load still happen.
    /// </summary>
    public void loadlvl()
    {
        Instantiate(activityIndicator);
        resetCheckPoint();
        switch (botonTocado)
        {
            case 1:
                StartCoroutine(enviarAnalitycs("PlayLevel1"));
                // GetInt returns 0 for a missing key. Until completo1 is set to something else,
                // playing level 1 also starts the configInicial coroutine, by name, on the menu
                // component.
                if (PlayerPrefs.GetInt("completo1") == 0)
                {
                    menuPrincipal.StartCoroutine("configInicial");
                }
                PlayerPrefs.SetInt("currentLavel", 1);
                break;
            case 2:
                StartCoroutine(enviarAnalitycs("PlayLevel2"));
                PlayerPrefs.SetInt("currentLavel", 2);
                break;
            case 3:
                StartCoroutine(enviarAnalitycs("PlayLevel3"));
                PlayerPrefs.SetInt("currentLavel", 3);
                break;
            case 4:
                StartCoroutine(enviarAnalitycs("PlayLevel4"));
                PlayerPrefs.SetInt("currentLavel", 4);
                break;
            case 5:
                StartCoroutine(enviarAnalitycs("PlayLevel5"));
                PlayerPrefs.SetInt("currentLavel", 5);
                break;
            case 6:
                StartCoroutine(enviarAnalitycs("PlayLevel6"));
                PlayerPrefs.SetInt("currentLavel", 6);
                break;
            case 7:
                StartCoroutine(enviarAnalitycs("PlayLevel7"));
                PlayerPrefs.SetInt("currentLavel", 7);
                break;
            case 8:
                StartCoroutine(enviarAnalitycs("PlayLevel8"));
                PlayerPrefs.SetInt("currentLavel", 8);
                break;
            case 9:
                StartCoroutine(enviarAnalitycs("PlayLevel9"));
                PlayerPrefs.SetInt("currentLavel", 9);
                break;
            case 10:
                StartCoroutine(enviarAnalitycs("PlayLevel10"));
                PlayerPrefs.SetInt("currentLavel", 10);
                break;
            case 11:
                StartCoroutine(enviarAnalitycs("PlayLevel11"));
                PlayerPrefs.SetInt("currentLavel", 11);
                break;
            case 12:
                StartCoroutine(enviarAnalitycs("PlayLevel12"));
                PlayerPrefs.SetInt("currentLavel", 12);
                break;
            case 13:
                StartCoroutine(enviarAnalitycs("PlayLevel13"));
                PlayerPrefs.SetInt("currentLavel", 13);
                break;
            case 14:
                StartCoroutine(enviarAnalitycs("PlayLevel14"));
                PlayerPrefs.SetInt("currentLavel", 14);
                break;
            case 15:
                StartCoroutine(enviarAnalitycs("PlayLevel15"));
                PlayerPrefs.SetInt("currentLavel", 15);
                break;
            case 16:
                StartCoroutine(enviarAnalitycs("PlayLevel16"));
                PlayerPrefs.SetInt("currentLavel", 16);
                break;
            case 17:
                StartCoroutine(enviarAnalitycs("PlayLevel17"));
                PlayerPrefs.SetInt("currentLavel", 17);
                break;
            case 18:
                StartCoroutine(enviarAnalitycs("PlayLevel18"));
                PlayerPrefs.SetInt("currentLavel", 18);
                break;
            case 19:
                StartCoroutine(enviarAnalitycs("PlayLevel19"));
                PlayerPrefs.SetInt("currentLavel", 19);
                break;
            case 20:
                StartCoroutine(enviarAnalitycs("PlayLevel20"));
                PlayerPrefs.SetInt("currentLavel", 20);
                break;
        }
        PlayerPrefs.Save();
        mostrarPublicidad();
        StartCoroutine(cargarEscena("1"));
        
    }
  
    /// <summary>
    /// Each botonPlayN is a public no-argument entry point that a UI button can call. It stores N
    /// and runs loadlvl, so pressing level 7 sets botonTocado to 7 and saves currentLavel as 7.
    /// </summary>
    public void botonPlay1()
    {
        botonTocado = 1;
        loadlvl();
    }
    public void botonPlay2()
    {
        botonTocado = 2;
        loadlvl();
    }
    public void botonPlay3()
    {
        botonTocado = 3;
        loadlvl();
    }
    public void botonPlay4()
    {
        botonTocado = 4;
        loadlvl();
    }
    public void botonPlay5()
    {
        botonTocado = 5;
        loadlvl();
    }
    public void botonPlay6()
    {
        botonTocado = 6;
        loadlvl();
    }
    public void botonPlay7()
    {
        botonTocado = 7;
        loadlvl();
    }
    public void botonPlay8()
    {
        botonTocado = 8;
        loadlvl();
    }
    public void botonPlay9()
    {
        botonTocado = 9;
        loadlvl();
    }

    public void botonPlay10()
    {
        botonTocado = 10;
        loadlvl();
    }
    public void botonPlay11()
    {
        botonTocado = 11;
        loadlvl();
    }

    public void botonPlay12()
    {
        botonTocado = 12;
        loadlvl();
    }

    public void botonPlay13()
    {
        botonTocado = 13;
        loadlvl();
    }
    public void botonPlay14()
    {
        botonTocado = 14;
        loadlvl();
    }
    public void botonPlay15()
    {
        botonTocado = 15;
        loadlvl();
    }
    public void botonPlay16()
    {
        botonTocado = 16;
        loadlvl();
    }
    public void botonPlay17()
    {
        botonTocado = 17;
        loadlvl();
    }
    public void botonPlay18()
    {
        botonTocado = 18;
        loadlvl();
    }
    public void botonPlay19()
    {
        botonTocado = 19;
        loadlvl();
    }
    public void botonPlay20()
    {
        botonTocado = 20;
        loadlvl();
    }


    /// <summary>
    /// Lowers the background loading priority, starts the asynchronous load and yields once. The
    /// returned load operation is not awaited, so the coroutine ends after one frame while loading
    /// continues.
    /// </summary>
    private IEnumerator cargarEscena(string nombre)
    {
        Application.backgroundLoadingPriority = ThreadPriority.Low;
        SceneManager.LoadSceneAsync(nombre);
        yield return null;
    }


    /// <summary>
    /// Sends the named custom event only when the device reports some network reachability.
    /// Otherwise it only prints a message.
    /// </summary>
    private IEnumerator enviarAnalitycs(string evento)
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            print("No hay internet");
        }
        else
        {
            Analytics.CustomEvent(evento);
        }
        yield return null;
    }

    /// <summary>
    /// With no network it returns before choosing an ad, so neither ad coroutine starts.
    /// </summary>
    void mostrarPublicidad()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            print("No hay internet");
            return;
        }

        // Range with int arguments excludes the upper bound, so valor is 1, 2 or 3. Integer
        // division maps 1 to 0, which gives the simple ad, and maps 2 or 3 to 1, which gives the
        // rewarded ad. The rewarded ad is therefore chosen about two times in three.
        int valor = UnityEngine.Random.Range(1, 4);
        
        if (valor / 2 == 0)
        {
            ads.StartCoroutine("showSimpleAd");
        }
        else
        {
            ads.StartCoroutine("ShowRewardedAd");
        }
    }

    /// <summary>
    /// Restores the lives counter and sets the saved checkpoint to 0 before each level starts. The
    /// stored flag is compared with the exact string "False", which gives 3 oportunidades. Any
    /// other stored string gives 5.
    /// </summary>
    private void resetCheckPoint()
    {
        string aumentoOporturnidades = PlayerPrefs.GetString("aumetoDeOportunidades");
        if(aumentoOporturnidades == "False")
        {
            PlayerPrefs.SetInt("oportunidades", 3);
        }
        else
        {
            PlayerPrefs.SetInt("oportunidades", 5);
        }

        PlayerPrefs.SetFloat("checkpoint", 0);
        PlayerPrefs.Save();
    }
}
