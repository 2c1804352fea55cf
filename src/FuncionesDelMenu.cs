/*
 * Runs the in-game menu buttons: pause and resume, retry, next level and return to the main menu.
 * Pausing toggles the global Time.timeScale, disables the ComenzarJuego component and the fire
 * button collider, and swaps the localized texts of the start label and the pause button. Each
 * navigation action shows an activity indicator, starts an async scene load and sends an Analytics
 * event when online; retry and next level may also show an ad. Retry and back-to-menu first
 * rewrite the saved level or checkpoint in PlayerPrefs. Start must run before pausarJuego, because
 * it finds the pause button whose label pausarJuego rewrites.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class FuncionesDelMenu : MonoBehaviour
{ 
    public UISprite spriteBarraProgreso;
    public BoxCollider colliderBotonDisparo;

    private GameObject btnPause;
    private UILabel lblPause;
    private BoxCollider colPause;
    private bool pauseGame;
    private int nivelActual;

    public ComenzarJuego comenzar;
    private MostrarAds ads;
    public GameObject activityIndicator;
    private static bool boolComenzar;
    public UILabel labelComenzar;
    public UISprite barraProgreso;

    /// <summary>
    /// Runs as a coroutine. ads stays null when no object is tagged GameController, and the scene
    /// needs an object tagged btnPause.
    /// </summary>
    private IEnumerator Start()
    {
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");
        if (gameControllerObject != null)
        {
            ads = gameControllerObject.GetComponent<MostrarAds>();
        }

        pauseGame = false;
        btnPause = GameObject.FindGameObjectWithTag("btnPause");
        this.colPause = btnPause.GetComponent<BoxCollider>();
        this.lblPause = btnPause.GetComponentInChildren<UILabel>();
        yield return null;
    }
    public void pausarJuego()
    {
        // The flag is toggled first, so both label helpers below read the new state.
        pauseGame = !pauseGame;
        boolComenzar = ComenzarJuego.comenzar;
        if (pauseGame == true)
        {
            Time.timeScale = 0;
            pauseGame = true;
            comenzar.enabled = false;

            colliderBotonDisparo.enabled = false;

            labelComenzar.enabled = true;
            labelComenzar.text = labelcomenzar();
            lblPause.text = labelBtnPausa();
        }
        if (pauseGame == false)
        {
            Time.timeScale = 1;
            pauseGame = false;

            comenzar.enabled = true;

            colliderBotonDisparo.enabled = true;

            // If play had not begun when the game was paused, the label goes back to the
            // tap-to-start text; otherwise it is hidden.
            if (boolComenzar == false)
            {
                labelComenzar.text = labelcomenzar();
            }
            else
            {
                labelComenzar.enabled = false;
            }

            lblPause.text = labelBtnPausa();
        }
    }
    public void retry()
    {
        Instantiate(activityIndicator);
        mostrarPublicidad();
        StartCoroutine(enviarAnalitycs("RetryGame"));
        // A fill of 0.99 or more counts as a finished level, so the saved level is stepped back
        // before scene "1" reloads, and the same level is played again.
        if (barraProgreso.fillAmount >= 0.99f)
        {
            retryCurrentLvl();
        }
        StartCoroutine(cargarEscena("1"));

    }
    public void nextLevel()
    {
        Instantiate(activityIndicator);
        StartCoroutine(cargarEscena("1"));
        mostrarPublicidad();
        StartCoroutine(enviarAnalitycs("NextLevel"));
    }
    public void backToMenu()
    {
        Instantiate(activityIndicator);
        // Started by name. The body runs up to its first yield at once, so the checkpoint is
        // written before the scene load below begins.
        StartCoroutine("saveCheckPoint");
        StartCoroutine(enviarAnalitycs("BackToMenu"));
        // Time.timeScale is global and persists across scene loads, so a paused game is resumed
        // before it returns to the menu.
        if (Time.timeScale == 0)
        {
            pausarJuego();
        }
        StartCoroutine(cargarEscena("MenuPrincipal"));

    }

    IEnumerator saveCheckPoint()
    {
        int lvl = PlayerPrefs.GetInt("currentLavel");
        if (lvl != 10 && lvl != 20)
        {
            resetCheckQuit();
        }
        else
        {
            resetCheckQuit10_20();
        }
        PlayerPrefs.Save();
        yield return null;
    }

    private void resetCheckQuit()
    {
        // Rounds progress down to a checkpoint. A fill of 0.5 stores 0.33, 0.7 stores 0.66, and
        // 0.99 or more stores 0.
        if (spriteBarraProgreso.fillAmount < 0.99f)
        {
            if (spriteBarraProgreso.fillAmount >= 0.66f)
            {
                PlayerPrefs.SetFloat("checkpoint", 0.66f);
            }
            else if (spriteBarraProgreso.fillAmount >= 0.33f)
            {
                PlayerPrefs.SetFloat("checkpoint", 0.33f);
            }
            else
            {
                PlayerPrefs.SetFloat("checkpoint", 0.0f);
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
        string isBossDead = PlayerPrefs.GetString("MurioElBoss");
        // While MurioElBoss is "False", even a full bar is rounded down, so 1.0 stores 0.66. Any
        // other stored string falls back to resetCheckQuit.
        if (isBossDead == "False")
        {
            if (spriteBarraProgreso.fillAmount >= 0.66f)
            {
                PlayerPrefs.SetFloat("checkpoint", 0.66f);
            }
            else if (spriteBarraProgreso.fillAmount >= 0.33f)
            {
                PlayerPrefs.SetFloat("checkpoint", 0.33f);
            }
            else
            {
                PlayerPrefs.SetFloat("checkpoint", 0.0f);
            }
        }else
        {
            resetCheckQuit();
        }
        PlayerPrefs.Save();
    }

    private void retryCurrentLvl()
    {
        int curLvl = PlayerPrefs.GetInt("currentLavel");
        int maxCurLvl = PlayerPrefs.GetInt("maxCurrentLavel");

        // Steps the level back by one, except at 20 or above, and at 10 unless MurioElBoss is
        // "True". For example, 8 becomes 7.
        if (curLvl < 20)
        {
            if (curLvl == 10)
            {
                if(PlayerPrefs.GetString("MurioElBoss") == "True")
                {
                    curLvl--;
                }
            }
            else
            {
                curLvl--;
            }
        }

        PlayerPrefs.SetInt("currentLavel", curLvl);

        if (maxCurLvl <= curLvl)
        {
            PlayerPrefs.SetInt("maxCurrentLavel", curLvl);
        }
        PlayerPrefs.Save();
    }

    IEnumerator cargarEscena(string nombre)
    {
        // The load is started but not awaited; the scene switches when it finishes.
        Application.backgroundLoadingPriority = ThreadPriority.Low;
        SceneManager.LoadSceneAsync(nombre);
        yield return null;
    }

    IEnumerator enviarAnalitycs(string evento)
    {
        // With no network, the event is skipped, not queued.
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

    void mostrarPublicidad()
    {
        // Random.Range with ints excludes the upper bound, so the result is 1 to 5, and an ad is
        // tried one time in five.
        int randomNumber = Random.Range(1, 6);
        print("RANDOM NUMERO PARA MOSTRAR ADD: " + randomNumber);
        if (randomNumber == 5)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                print("No hay internet");
            }
            else
            {
                int decision = Random.Range(1, 6);

                // This is integer division, so only decision 1 gives 0. That picks the simple ad
                // for one value in five and the rewarded ad for 2 to 5.
                if (decision / 2 == 0)
                {
                    print("MUESTRO SIMPLE AD");
                    ads.StartCoroutine("showSimpleAd");
                }
                else
                {
                    print("MUESTRO AD CON PREMIO");
                    ads.StartCoroutine("ShowRewardedAd");
                }
            }
        }
    }
    private string labelBtnPausa()
    {
        // Follows the device language and returns null for any language other than Spanish or
        // English.
        string idioma = Application.systemLanguage.ToString();
        switch (idioma)
        {
            case "Spanish":
                if (pauseGame)
                {
                    return "Continuar";
                }
                else
                {
                    return "Pausar";
                }
            case "English":
                if (pauseGame)
                {
                    return "Continue";
                }
                else
                {
                    return "Pause";
                }
        }
        return null;
    }
    private string labelcomenzar()
    {
        // Reads pauseGame, so callers set the pause state first. Returns null for languages other
        // than Spanish and English.
        string idioma = Application.systemLanguage.ToString();
        switch (idioma)
        {
            case "Spanish":
                if (pauseGame)
                {
                    return "Juego pausado";
                }
                else
                {
                    return "Tocar para comenzar";
                }
            case "English":
                if (pauseGame)
                {
                    return "Game paused";
                }
                else
                {
                    return "Tap to start";
                }
        }
        return null;
    }
}
