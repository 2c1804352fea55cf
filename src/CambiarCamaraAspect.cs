/*
 * Once at start, this forces the main camera's aspect to one of a fixed set of ratios, picked from
 * the screen's width-to-height ratio. The coroutine then ends after one frame.
 */
using UnityEngine;
using System.Collections;

public class CambiarCamaraAspect : MonoBehaviour {

    float targetaspect;
    float windowaspect;
	// Use this for initialization
	IEnumerator Start () {
        // Casting the width first makes this a float division; integer division would floor
        // 1024/768 to 1.
        windowaspect = (float)Screen.width / Screen.height;

        
        // The thresholds run from widest down, so the first one met wins: 2160x1080 gives 2.0 and
        // is capped at 1.8, while 1024x768 gives 1.333 and falls through to the 4:3 default.
        if (windowaspect >= 1.8f)
        {
            targetaspect = 18.0f / 10.0f;
        }
        else if (windowaspect >= 1.779166f)
        {
            targetaspect = 1.7791667f;
        }
        else if (windowaspect >= 1.777778f)
        {
            targetaspect = 16.0f / 9.0f;
        }
        else if (windowaspect >= 1.706667f)
        {
            targetaspect = 1.7066667f;
        }
        else if (windowaspect >= 1.666667f)
        {
            targetaspect = 5.0f / 3.0f;
        }
        else if (windowaspect >= 1.6f)
        {
            targetaspect = 8.0f / 5.0f;
        }
        else if (windowaspect >= 1.5625f)
        {
            targetaspect = 25.0f / 16.0f;
        }
        else if (windowaspect >= 1.555556f)
        {
            targetaspect = 14.0f / 9.0f;
        }
        else if (windowaspect >= 1.52f)
        {
            targetaspect = 38.0f / 25.0f;
        }
        else if (windowaspect >= 1.5f)
        {
            targetaspect = 3.0f / 2.0f;
        }
        else
        {
            targetaspect = 4.0f / 3.0f;
        }
      
        Camera.main.aspect = targetaspect;
        print("ASPECTO DE LA CAMARA: "+ Camera.main.aspect);
        yield return null;
	}
}
