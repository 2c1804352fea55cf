/*
 * Unlocks level-select buttons from saved completion flags. For levels 1 to 19, a "completo" flag
 * of 1 fully shows that level's frame and opens the next level: its padlock is hidden, its
 * collider enabled and its play button turned white. Otherwise the next level's collider is
 * disabled. Level 20's flag only brightens its own frame, and level 1's controls are never touched
 * here.
 */
using UnityEngine;
using System.Collections;

public class verificarNiveles : MonoBehaviour {

    /// <summary>
    /// Level 1 has only a frame, since no earlier level gates it.
    /// </summary>
    public UISprite frame1;

    /// <summary>
    /// Each later level has a padlock, a frame, a collider and a play button sprite.
    /// </summary>
    public UISprite candado2;
    public UISprite frame2;
    /// <summary>
    /// Collider states for levels 2 to 20 are set in both branches, so their initial scene value
    /// never survives Start.
    /// </summary>
    public BoxCollider coll2;
    public UISprite btnPlay2;

    public UISprite candado3;
    public UISprite frame3;
    public BoxCollider coll3;
    public UISprite btnPlay3;

    public UISprite candado4;
    public UISprite frame4;
    public BoxCollider coll4;
    public UISprite btnPlay4;

    public UISprite candado5;
    public UISprite frame5;
    public BoxCollider coll5;
    public UISprite btnPlay5;

    public UISprite candado6;
    public UISprite frame6;
    public BoxCollider coll6;
    public UISprite btnPlay6;

    public UISprite candado7;
    public UISprite frame7;
    public BoxCollider coll7;
    public UISprite btnPlay7;

    public UISprite candado8;
    public UISprite frame8;
    public BoxCollider coll8;
    public UISprite btnPlay8;

    public UISprite candado9;
    public UISprite frame9;
    public BoxCollider coll9;
    public UISprite btnPlay9;

    public UISprite candado10;
    public UISprite frame10;
    public BoxCollider coll10;
    public UISprite btnPlay10;

    public UISprite candado11;
    public UISprite frame11;
    public BoxCollider coll11;
    public UISprite btnPlay11;

    public UISprite candado12;
    public UISprite frame12;
    public BoxCollider coll12;
    public UISprite btnPlay12;

    public UISprite candado13;
    public UISprite frame13;
    public BoxCollider coll13;
    public UISprite btnPlay13;

    public UISprite candado14;
    public UISprite frame14;
    public BoxCollider coll14;
    public UISprite btnPlay14;

    public UISprite candado15;
    public UISprite frame15;
    public BoxCollider coll15;
    public UISprite btnPlay15;

    public UISprite candado16;
    public UISprite frame16;
    public BoxCollider coll16;
    public UISprite btnPlay16;

    public UISprite candado17;
    public UISprite frame17;
    public BoxCollider coll17;
    public UISprite btnPlay17;

     public UISprite candado18;
    public UISprite frame18;
    public BoxCollider coll18;
    public UISprite btnPlay18;

     public UISprite candado19;
    public UISprite frame19;
    public BoxCollider coll19;
    public UISprite btnPlay19;

     /// <summary>
     /// Level 20's padlock, collider and button follow the level 19 flag; its own flag only affects
     /// frame20.
     /// </summary>
     public UISprite candado20;
    public UISprite frame20;
    public BoxCollider coll20;
    public UISprite btnPlay20;


	/// <summary>
	/// Each block reads flag k and changes level k's frame plus level k+1's controls, so unlocking
	/// follows one flag only: completo5 of 1 with completo4 of 0 opens level 6 but leaves level 5
	/// shut.
	/// </summary>
	IEnumerator Start () {

        

        // A missing key reads as 0, so on a fresh install every collider from level 2 to 20 is
        // disabled.
        if (PlayerPrefs.GetInt("completo1") == 1)
        {

            // Alpha 1 shows the frame fully; frames of unfinished levels keep whatever alpha the
            // scene gives them.
            frame1.alpha = 1;
            // This is the padlock of the next level, not of level 1.
            candado2.enabled = false;
            // Enabling the collider lets the button receive NGUI touch and click events.
            coll2.enabled = true;
            btnPlay2.color = Color.white;

        }
        else
        {
            // The else branch only disables the collider; the padlock and button colour keep their
            // scene state.
            coll2.enabled = false;
        }

        // The blocks are independent of one another, so their order does not affect the result.
        if (PlayerPrefs.GetInt("completo2") == 1)
        {
            frame2.alpha = 1;
            candado3.enabled = false;
            coll3.enabled = true;
            btnPlay3.color = Color.white;
        }
        else
        {
            coll3.enabled = false;
        }

        if (PlayerPrefs.GetInt("completo3") == 1)
        {

            frame3.alpha = 1;
            candado4.enabled = false;
            coll4.enabled = true;
            btnPlay4.color = Color.white;

        }
        else
        {
            coll4.enabled = false;
        }

        if (PlayerPrefs.GetInt("completo4") == 1)
        {

            frame4.alpha = 1;
            candado5.enabled = false;
            coll5.enabled = true;
            btnPlay5.color = Color.white;

        }
        else {
            coll5.enabled = false;
        }

        if (PlayerPrefs.GetInt("completo5") == 1)
        {

            frame5.alpha = 1;
            candado6.enabled = false;
            coll6.enabled = true;
            btnPlay6.color = Color.white;

        }
        else {
            coll6.enabled = false;
        }

        // With completo4 and completo5 both 1 and completo6 at 0, levels 5 and 6 open and level 7
        // stays disabled.
        if (PlayerPrefs.GetInt("completo6") == 1)
        {

            frame6.alpha = 1;
            candado7.enabled = false;
            coll7.enabled = true;
            btnPlay7.color = Color.white;

        }
        else
        {
            coll7.enabled = false;
        }

        if (PlayerPrefs.GetInt("completo7") == 1)
        {

            frame7.alpha = 1;
            candado8.enabled = false;
            coll8.enabled = true;
            btnPlay8.color = Color.white;

        }
        else
        {
            coll8.enabled = false;
        }

        if (PlayerPrefs.GetInt("completo8") == 1)
        {

            frame8.alpha = 1;
            candado9.enabled = false;
            coll9.enabled = true;
            btnPlay9.color = Color.white;

        }
        else
        {
            coll9.enabled = false;
        }

        if (PlayerPrefs.GetInt("completo9") == 1)
        {

            frame9.alpha = 1;
            candado10.enabled = false;
            coll10.enabled = true;
            btnPlay10.color = Color.white;

        }
        else
        {
            coll10.enabled = false;
        }

        // Level 10 gets no special case here; its flag opens level 11 like any other level's flag.
        if (PlayerPrefs.GetInt("completo10") == 1)
        {

            frame10.alpha = 1;
            candado11.enabled = false;
            coll11.enabled = true;
            btnPlay11.color = Color.white;

        }
        else
        {
            coll11.enabled = false;
        }

        if (PlayerPrefs.GetInt("completo11") == 1)
        {

            frame11.alpha = 1;
            candado12.enabled = false;
            coll12.enabled = true;
            btnPlay12.color = Color.white;

        }
        else
        {
            coll12.enabled = false;
        }

        if (PlayerPrefs.GetInt("completo12") == 1)
        {

            frame12.alpha = 1;
            candado13.enabled = false;
            coll13.enabled = true;
            btnPlay13.color = Color.white;

        }
        else
        {
            coll13.enabled = false;
        }

        if (PlayerPrefs.GetInt("completo13") == 1)
        {

            frame13.alpha = 1;
            candado14.enabled = false;
            coll14.enabled = true;
            btnPlay14.color = Color.white;

        }
        else
        {
            coll14.enabled = false;
        }

        if (PlayerPrefs.GetInt("completo14") == 1)
        {

            frame14.alpha = 1;
            candado15.enabled = false;
            coll15.enabled = true;
            btnPlay15.color = Color.white;

        }
        else
        {
            coll15.enabled = false;
        }

        if (PlayerPrefs.GetInt("completo15") == 1)
        {

            frame15.alpha = 1;
            candado16.enabled = false;
            coll16.enabled = true;
            btnPlay16.color = Color.white;

        }
        else
        {
            coll16.enabled = false;
        }

        if (PlayerPrefs.GetInt("completo16") == 1)
        {

            frame16.alpha = 1;
            candado17.enabled = false;
            coll17.enabled = true;
            btnPlay17.color = Color.white;

        }
        else
        {
            coll17.enabled = false;
        }

        if (PlayerPrefs.GetInt("completo17") == 1)
        {

            frame17.alpha = 1;
            candado18.enabled = false;
            coll18.enabled = true;
            btnPlay18.color = Color.white;

        }
        else
        {
            coll18.enabled = false;
        }

      if (PlayerPrefs.GetInt("completo18") == 1)
        {

            frame18.alpha = 1;
            candado19.enabled = false;
            coll19.enabled = true;
            btnPlay19.color = Color.white;

        }
        else
        {
            coll19.enabled = false;
        }

      // This is the last unlock: completing level 19 opens level 20.
      if (PlayerPrefs.GetInt("completo19") == 1)
      {

          frame19.alpha = 1;
          candado20.enabled = false;
          coll20.enabled = true;
          btnPlay20.color = Color.white;

      }
      else
      {
          coll20.enabled = false;
      }

      // There are no controls past level 20, so only the frame changes and there is no else
      // branch.
      if (PlayerPrefs.GetInt("completo20") == 1)
        {

            frame20.alpha = 1;
        }

        // The coroutine ends after one frame, and every button is already set before the yield.
        yield return null;
	}
}
