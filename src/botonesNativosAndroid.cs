/*
 * Forces landscape-left orientation on Awake, and on Android quits the app while Home, Escape or
 * Menu is held. shareThisApp only prints a message.
 */
using UnityEngine;

public class botonesNativosAndroid : MonoBehaviour {

    // Use this for initialization
    void Awake() {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }

    void Update() {
        if (Application.platform == RuntimePlatform.Android) {
            if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu)) {
                Application.Quit();
            }
        }
    }
	public void shareThisApp(){
		print ("Rate this app");
    }
}
