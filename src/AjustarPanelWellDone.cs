/*
 * When the saved current level is 20, this removes the Next button from the level-complete panel
 * and centres Retry horizontally at its current height.
 */
using UnityEngine;

public class AjustarPanelWellDone : MonoBehaviour {

    public GameObject btnRetry;
    public GameObject btnNext;
    // Use this for initialization
	void Start () {
        int currentL = PlayerPrefs.GetInt("currentLavel");
        if (currentL == 20)
        {
            Destroy(btnNext);

            
            btnRetry.transform.localPosition =new Vector3(0,btnRetry.transform.localPosition.y,0);
        }
	}
	
}
