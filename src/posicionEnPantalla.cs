/*
 * Places the player ship by the camera's aspect ratio, and on boss levels also sets the end point
 * of the boss tween. Start reads the stored level and, on level 10 or 20, takes the TweenPosition
 * of the Boss1- or Boss2-tagged object. It then walks the aspect thresholds from widest down, and
 * the first match wins.
 */
using UnityEngine;

public class posicionEnPantalla : MonoBehaviour {

	public Transform Nave;
    TweenPosition tweenBoss;
	// Use this for initialization
	void Start () {
        int currentLavel = PlayerPrefs.GetInt("currentLavel");
        if (currentLavel == 10)
        {
            tweenBoss = GameObject.FindGameObjectWithTag("Boss1").GetComponent<TweenPosition>();
        }
        else if (currentLavel == 20)
        {
            tweenBoss = GameObject.FindGameObjectWithTag("Boss2").GetComponent<TweenPosition>();
        }
        
        
        // Example: 16:9 gives about 1.7778, which matches the 1.777778 branch, so the boss ends at
        // x 10.25 and the ship at 1.75. 16:10 is 1.6, giving 8.5 and 2.5, and anything below 1.5
        // gives 7 and 3.
        float aspecMobile = Camera.main.aspect;
		if(aspecMobile >= 1.8f)
		{
            if (tweenBoss != null)
            {
                posicionBoss(10.25f);
            }
			posicionNave(1.75f);
		}
		else if (aspecMobile >= 1.779166f)
		{
            if (tweenBoss != null)
            {
                posicionBoss(10.25f);
            }
			posicionNave(1.75f);
		}		
		else if (aspecMobile >= 1.777778f)
		{
            if (tweenBoss != null)
            {
                posicionBoss(10.25f);
            }
			posicionNave(1.75f);
		}		
		else if (aspecMobile >= 1.706667f)
		{
            if (tweenBoss != null)
            {
                posicionBoss(9.5f);
            }
			posicionNave(2.5f);
		}		
		else if (aspecMobile >= 1.666667f)
		{
            if (tweenBoss != null)
            {
                posicionBoss(9f);
            }
			posicionNave(2.5f);
		}		
		else if (aspecMobile >= 1.6f)
		{
            if (tweenBoss != null)
            {
                posicionBoss(8.5f);
            }
			posicionNave(2.5f);
		}		
		else if (aspecMobile >= 1.5625f)
		{
            if (tweenBoss != null)
            {
                posicionBoss(8.25f);
            }
            posicionNave(2.5f);
		}		
		else if (aspecMobile >= 1.555556f)
		{
            if (tweenBoss != null)
            {
                posicionBoss(8.25f);
            }
            posicionNave(2.5f);
		}		
		else if (aspecMobile >= 1.52f)
		{
            if (tweenBoss != null)
            {
                posicionBoss(8f);
            }
			posicionNave(2.5f);
		}		
		else if (aspecMobile >= 1.5f)
		{
            if (tweenBoss != null)
            {
                posicionBoss(8f);
            }
			posicionNave(2.5f);
		}		
		else
		{
            if (tweenBoss != null)
            {
                posicionBoss(7f);
            }
			posicionNave(3f);
        }
	}
	
	void posicionNave(float x)
	{
		// Only x varies; y and z are fixed at 0 and 15.
		Nave.transform.position = new Vector3(x, 0, 15);
	}

    void posicionBoss(float x)
    {
        // Changes only the tween's target, with z fixed at 15.34.
        tweenBoss.to = new Vector3(x, 0f, 15.34f);
    }
	
}
