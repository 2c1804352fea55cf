/*
 * Runs once when its object starts, after a level is cleared: it awards stars for the current
 * level, resets the lives and checkpoint, and advances the saved level. Start reads the remaining
 * oportunidades and currentLavel into fields. resetOportunidades then overwrites the stored lives,
 * and setStars or setStars2, chosen by the aumetoDeOportunidades flag, turns the earlier value
 * into a star count. Each goldenStarN key keeps only its best result. Both star methods end with
 * lvlComplete, which moves currentLavel forward and keeps maxCurrentLavel at least as high.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class setStarsScoreStatus : MonoBehaviour
{
    /// <summary>
    /// Snapshots taken in Start before the stored lives are reset. Every star decision uses this
    /// copy, and lvlComplete advances from curLvl.
    /// </summary>
    private int oportunidades, curLvl;

    private void Start()
    {
        // GetInt returns 0 for a missing key, so a first run reads 0 lives and level 0, which
        // matches no star case.
        oportunidades = PlayerPrefs.GetInt("oportunidades");
        curLvl = PlayerPrefs.GetInt("currentLavel");
        string nivel = curLvl.ToString();

        // StartCoroutine runs the body up to its first yield immediately, so the stored lives are
        // already reset when the star methods run. The field read above keeps the value from
        // before the reset.
        StartCoroutine("resetOportunidades");

        // The checkpoint is cleared here and again in resetOportunidades.
        PlayerPrefs.SetFloat("checkpoint", 0f);
        PlayerPrefs.Save();
        // Only the exact string "False" selects the three-life mapping; any other stored value
        // uses setStars2.
        if (PlayerPrefs.GetString("aumetoDeOportunidades") == "False")
        {
            setStars(nivel);
        }
        else
        {
            setStars2(nivel);
        }

    }

    IEnumerator resetOportunidades()
    {
        PlayerPrefs.SetFloat("checkpoint", 0f);
        // A Coin10 value of 1 gives five lives for the next run, otherwise three. setStars2 is the
        // mapping that handles counts above 3.
        if (PlayerPrefs.GetInt("Coin10") == 1)
        {
            PlayerPrefs.SetInt("oportunidades", 5);
        }
        else
        {
            PlayerPrefs.SetInt("oportunidades", 3);
        }
        PlayerPrefs.Save();
        yield return null;
    }
    private void setStars(string nivel)
    {
        // Mapping for the base three lives: the star count equals the lives left, 1 to 3, and is
        // written only when it is greater than the stored stars. Counts of 0 or above 3 match no
        // branch and leave the key as it is.
        switch (nivel)
        {
            // Level 1: 2 lives with goldenStar1 at 1 stores 2. A later clear with 1 life leaves
            // the 2.
            case "1":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar1"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar1", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar1", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar1", 1);
                    }
                }
                break;
            // Level 2: a first clear with 3 lives, against a missing key read as 0, stores 3.
            case "2":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar2"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar2", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar2", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar2", 1);
                    }
                }
                break;
            // Level 3: 3 lives against a stored 3 fails the strict test, so nothing is written.
            case "3":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar3"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar3", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar3", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar3", 1);
                    }
                }
                break;
            // Level 4: 1 life against a stored 0 stores 1 star.
            case "4":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar4"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar4", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar4", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar4", 1);
                    }
                }
                break;
            // Level 5: 2 lives against a stored 3 keeps the 3, because star counts only rise.
            case "5":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar5"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar5", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar5", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar5", 1);
                    }
                }
                break;
            // Level 6: 3 lives against a stored 2 raises the key to 3.
            case "6":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar6"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar6", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar6", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar6", 1);
                    }
                }
                break;
            // Level 7: 4 lives passes the greater-than test against any stored count up to 3, but
            // matches none of the branches, so nothing is written.
            case "7":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar7"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar7", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar7", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar7", 1);
                    }
                }
                break;
            // Level 8: 0 lives never exceeds a stored count of 0 or more, so nothing is written.
            case "8":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar8"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar8", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar8", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar8", 1);
                    }
                }
                break;
            // Level 9: 2 lives against a stored 1 stores 2.
            case "9":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar9"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar9", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar9", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar9", 1);
                    }
                }
                break;
            // Level 10 has no special star rule here: 3 lives against a stored 1 stores 3.
            case "10":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar10"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar10", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar10", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar10", 1);
                    }
                }
                break;
            // Level 11: 1 life against a stored 1 is not greater, so the key stays at 1.
            case "11":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar11"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar11", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar11", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar11", 1);
                    }
                }
                break;
            // Level 12: 2 lives against a missing key stores 2.
            case "12":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar12"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar12", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar12", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar12", 1);
                    }
                }
                break;
            // Level 13: 3 lives against a stored 0 stores 3.
            case "13":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar13"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar13", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar13", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar13", 1);
                    }
                }
                break;
            // Level 14: 1 life against a stored 2 keeps the 2.
            case "14":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar14"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar14", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar14", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar14", 1);
                    }
                }
                break;
            // Level 15: 2 lives against a stored 2 leaves the key unchanged.
            case "15":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar15"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar15", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar15", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar15", 1);
                    }
                }
                break;
            // Level 16: 3 lives against a stored 1 stores 3.
            case "16":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar16"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar16", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar16", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar16", 1);
                    }
                }
                break;
            // Level 17: 1 life on a first clear stores 1.
            case "17":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar17"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar17", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar17", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar17", 1);
                    }
                }
                break;
            // Level 18: 2 lives against a stored 3 keeps the 3.
            case "18":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar18"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar18", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar18", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar18", 1);
                    }
                }
                break;
            // Level 19: 3 lives against a stored 2 stores 3.
            case "19":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar19"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar19", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar19", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar19", 1);
                    }
                }
                break;
            // Level 20 uses the same rule; lvlComplete then holds currentLavel at 20.
            case "20":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar20"))
                {
                    if (oportunidades == 3)
                    {
                        PlayerPrefs.SetInt("goldenStar20", 3);
                    }
                    else if (oportunidades == 2)
                    {
                        PlayerPrefs.SetInt("goldenStar20", 2);
                    }
                    else if (oportunidades == 1)
                    {
                        PlayerPrefs.SetInt("goldenStar20", 1);
                    }
                }
                break;
            // Level 0, which a missing currentLavel gives, or any level above 20 writes no stars,
            // but lvlComplete still runs, so level 0 advances to 1.
            default:
                break;
        }
        // Advances the level after the star write; both are persisted by the Save that follows.
        lvlComplete();
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Mapping used when the flag is not "False": more than 3 lives gives 3 stars, 2 or 3 lives
    /// gives 2, and anything lower gives 1. The write still needs the lives count to be greater
    /// than the stored star count, so lives and stars are compared directly even though they differ
    /// in scale.
    /// </summary>
    private void setStars2(string nivel)
    {
        switch (nivel)
        {
            // Level 1: 5 lives against a stored 2 stores 3.
            case "1":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar1"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar1", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar1", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar1", 1);
                    }
                }
                break;
            // Level 2: 3 lives against a stored 1 stores 2, since only counts above 3 earn 3 stars
            // here.
            case "2":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar2"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar2", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar2", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar2", 1);
                    }
                }
                break;
            // Level 3: 2 lives against a stored 0 stores 2.
            case "3":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar3"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar3", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar3", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar3", 1);
                    }
                }
                break;
            // Level 4: 1 life against a stored 0 takes the else branch and stores 1.
            case "4":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar4"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar4", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar4", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar4", 1);
                    }
                }
                break;
            // Level 5: 4 lives against a stored 3 passes the test and writes 3 again.
            case "5":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar5"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar5", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar5", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar5", 1);
                    }
                }
                break;
            // Level 6: 3 lives against a stored 2 writes 2 again, so the count stays the same.
            case "6":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar6"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar6", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar6", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar6", 1);
                    }
                }
                break;
            // Level 7: 2 lives against a stored 2 fails the test, so nothing is written.
            case "7":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar7"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar7", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar7", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar7", 1);
                    }
                }
                break;
            // Level 8: 5 lives on a first clear stores 3.
            case "8":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar8"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar8", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar8", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar8", 1);
                    }
                }
                break;
            // Level 9: 1 life against a stored 1 is not greater, so the key stays.
            case "9":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar9"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar9", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar9", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar9", 1);
                    }
                }
                break;
            // Level 10: 4 lives against a stored 1 stores 3.
            case "10":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar10"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar10", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar10", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar10", 1);
                    }
                }
                break;
            // Level 11: 3 lives against a stored 3 is not greater, so the 3 is kept.
            case "11":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar11"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar11", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar11", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar11", 1);
                    }
                }
                break;
            // Level 12: 2 lives against a stored 1 stores 2.
            case "12":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar12"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar12", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar12", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar12", 1);
                    }
                }
                break;
            // Level 13: 5 lives against a stored 2 stores 3.
            case "13":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar13"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar13", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar13", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar13", 1);
                    }
                }
                break;
            // Level 14: 3 lives on a first clear stores 2.
            case "14":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar14"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar14", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar14", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar14", 1);
                    }
                }
                break;
            // Level 15: 1 life on a first clear stores 1.
            case "15":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar15"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar15", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar15", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar15", 1);
                    }
                }
                break;
            // Level 16: 4 lives against a stored 2 stores 3.
            case "16":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar16"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar16", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar16", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar16", 1);
                    }
                }
                break;
            // Level 17: 2 lives against a stored 3 keeps the 3.
            case "17":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar17"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar17", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar17", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar17", 1);
                    }
                }
                break;
            // Level 18: 5 lives against a stored 3 writes 3 again.
            case "18":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar18"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar18", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar18", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar18", 1);
                    }
                }
                break;
            // Level 19: 3 lives against a stored 0 stores 2.
            case "19":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar19"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar19", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar19", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar19", 1);
                    }
                }
                break;
            // Level 20: 4 lives against a stored 1 stores 3; lvlComplete then holds the level at
            // 20.
            case "20":
                if (oportunidades > PlayerPrefs.GetInt("goldenStar20"))
                {
                    if (oportunidades > 3)
                    {
                        PlayerPrefs.SetInt("goldenStar20", 3);
                    }
                    else if (oportunidades > 1)
                    {
                        PlayerPrefs.SetInt("goldenStar20", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("goldenStar20", 1);
                    }
                }
                break;
            // As in setStars, an unmatched level writes no stars but still advances.
            default:
                break;
        }
        // Same closing step as setStars: advance the level, then persist it.
        lvlComplete();
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Advances from the level read in Start, capped at 20, so level 7 becomes 8 and level 20 stays
    /// 20. maxCurrentLavel is raised to the new level only when it is not already higher, so a
    /// replay of level 3 with a max of 9 leaves the max at 9.
    /// </summary>
    private void lvlComplete()
    {
        int maxCurLvl = PlayerPrefs.GetInt("maxCurrentLavel");
        if (curLvl != 20)
        {
            curLvl += 1;
        }

        PlayerPrefs.SetInt("currentLavel", curLvl);

        if (maxCurLvl <= curLvl)
        {
            PlayerPrefs.SetInt("maxCurrentLavel", curLvl);
        }
        // Saves on its own as well, before the calling star method's Save.
        PlayerPrefs.Save();
    }
}
