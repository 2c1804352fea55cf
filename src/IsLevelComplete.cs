/*
 * Records level completion once the progress bar is almost full. Each frame it checks the bar's
 * fill; at 0.99 or more it writes the completion flag and the star3Op flag for the current level
 * into PlayerPrefs and saves. Levels 10 and 20 are recorded only after MurioElBoss reads "True".
 * When a level is recorded it enables scoreStatus and turns itself off, so the writes happen once.
 */
using UnityEngine;

public class IsLevelComplete : MonoBehaviour {

	private GameObject barraProgreso;
	private UISprite spriteBarraProgreso;
	/// <summary>
	/// Read once in Start; a change to the stored string later in play is not seen here.
	/// </summary>
	private string aumetoDeOportunidades;
	private int curLvl;
	private string curLvlStr;
	public setStarsScoreStatus scoreStatus;
	/// <summary>
	/// Set only by a matched case, so it decides whether this component stops checking.
	/// </summary>
	private bool guardo;


	// Use this for initialization
	void Start () {

		guardo = false;

		curLvl = PlayerPrefs.GetInt ("currentLavel");

		// The switch matches on this text, so level 7 is the string "7"; any level outside 1 to 20
		// matches no case.
		curLvlStr = curLvl.ToString ();

		// Start and Update both assume an object with this tag and a UISprite exists; without one
		// these calls throw.
		barraProgreso = GameObject.FindGameObjectWithTag ("cargaBarraProgreso");
		
		spriteBarraProgreso = barraProgreso.GetComponent<UISprite> ();

		aumetoDeOportunidades = PlayerPrefs.GetString ("aumetoDeOportunidades");
	}
	
	// Update is called once per frame
	void Update () {

		// A bar below 0.99 leaves everything untouched, so the body runs only once the bar is
		// effectively full.
		if (spriteBarraProgreso.fillAmount >= 0.99f)
		{

			switch(curLvlStr)
			{
			case "1":
				// Completion is stored as 1 under a key built from the level number, here level 1.
				PlayerPrefs.SetInt("completo1", 1);
					// Only the exact string "False" stores 0; any other value, including a missing
					// key, stores 1.
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op1", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op1", 1);
					}

					guardo = true;
				break;
				
			case "2":
				PlayerPrefs.SetInt("completo2", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op2", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op2", 1);
					}

					guardo = true;
				break;
				
			case "3":
				PlayerPrefs.SetInt("completo3", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op3", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op3", 1);
					}

					guardo = true;
				break;
				
			case "4":
				PlayerPrefs.SetInt("completo4", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op4", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op4", 1);
					}

					guardo = true;
				break;
				
			case "5":
				PlayerPrefs.SetInt("completo5", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op5", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op5", 1);
					}

					guardo = true;
				break;
				
			case "6":
				PlayerPrefs.SetInt("completo6", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op6", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op6", 1);
					}

					guardo = true;
				break;
				
			case "7":
				PlayerPrefs.SetInt("completo7", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op7", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op7", 1);
					}

					guardo = true;
				break;
				
			case "8":
				PlayerPrefs.SetInt("completo8", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op8", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op8", 1);
					}

					guardo = true;
				break;
				
			case "9":
				PlayerPrefs.SetInt("completo9", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op9", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op9", 1);
					}

					guardo = true;
				break;
				
			case "10":
					// Boss level: until MurioElBoss is "True", nothing is written and guardo stays
					// false, so the check repeats on the next frame.
					if (PlayerPrefs.GetString("MurioElBoss") == "True")
					{
						PlayerPrefs.SetInt("completo10", 1);
						if (aumetoDeOportunidades == "False")
						{
							PlayerPrefs.SetInt ("star3Op10", 0);
						}
						else
						{
							PlayerPrefs.SetInt ("star3Op10", 1);
						}

						guardo = true;
					}
				break;
				
			case "11":
				PlayerPrefs.SetInt("completo11", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op11", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op11", 1);
					}

					guardo = true;
				break;
				
			case "12":
				PlayerPrefs.SetInt("completo12", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op12", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op12", 1);
					}

					guardo = true;
				break;
				
			case "13":
				PlayerPrefs.SetInt("completo13", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op13", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op13", 1);
					}

					guardo = true;
				break;
				
			case "14":
				PlayerPrefs.SetInt("completo14", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op14", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op14", 1);
					}

					guardo = true;
				break;
				
			case "15":
				PlayerPrefs.SetInt("completo15", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op15", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op15", 1);
					}

					guardo = true;
				break;
				
			case "16":
				PlayerPrefs.SetInt("completo16", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op16", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op16", 1);
					}

					guardo = true;
				break;
				
			case "17":
				PlayerPrefs.SetInt("completo17", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op17", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op17", 1);
					}

					guardo = true;
				break;
				
			case "18":
				PlayerPrefs.SetInt("completo18", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op18", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op18", 1);
					}

					guardo = true;
				break;
				
			case "19":
				PlayerPrefs.SetInt("completo19", 1);
					if (aumetoDeOportunidades == "False")
					{
						PlayerPrefs.SetInt ("star3Op19", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("star3Op19", 1);
					}

					guardo = true;
				break;
				
			case "20":
					// Same boss rule as level 10.
					if (PlayerPrefs.GetString("MurioElBoss") == "True")
					{
						PlayerPrefs.SetInt("completo20", 1);
						if (aumetoDeOportunidades == "False")
						{
							PlayerPrefs.SetInt ("star3Op20", 0);
						}
						else
						{
							PlayerPrefs.SetInt ("star3Op20", 1);
						}

						guardo = true;
					}
				break;

			}

			// Saves on every frame the bar is full, including frames where nothing was written,
			// such as a boss level before the boss dies.
			PlayerPrefs.Save ();

			if (guardo)
			{
				// Enabling scoreStatus before disabling this component hands the completed level
				// over; a disabled MonoBehaviour no longer gets Update calls.
				scoreStatus.enabled = true;
				enabled = false;
			}
		
		}



	}


	
}
