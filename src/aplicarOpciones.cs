/*
 * Applies and toggles the music setting, stored as the string "disableSound". On the first run,
 * when the marker key is empty, it sets sound on. Start finds the AudioSource on the object tagged
 * "GameController" and stops or plays it to match the setting. disableSound flips the in-memory
 * flag and writes the new value.
 */
using System.Collections;
using UnityEngine;

public class aplicarOpciones : MonoBehaviour
{
    AudioSource audio;

    /// <summary>
    /// Mirrors the stored setting. It is synced by Start, so the toggle starts from the saved
    /// state.
    /// </summary>
    bool soundDisabled = false;
    /// <summary>
    /// The check mark is visible while sound is on.
    /// </summary>
    public UISprite soundCheck;

    private IEnumerator Start()
    {
        string primerConfig = PlayerPrefs.GetString("firstConfigurationAudioFinal2");
        // GetString returns an empty string for a missing key, so this branch runs only until the
        // marker is first saved.
        if (primerConfig.Length <= 0)
        {
            PlayerPrefs.SetString("disableSound", "False");
            PlayerPrefs.SetString("firstConfigurationAudioFinal2", "False");
            PlayerPrefs.Save();
            print(PlayerPrefs.GetString("disableSound"));
        }

        GameObject gameControllerObject = GameObject.FindWithTag("GameController");

        if (gameControllerObject != null)
        {
            audio = gameControllerObject.GetComponent<AudioSource>();

        }

        // Only the exact string "True" mutes. Any other value plays the audio.
        if (PlayerPrefs.GetString("disableSound") == "True")
        {
            audio.Stop();
            soundDisabled = true;
            if (soundCheck != null)
            {
                soundCheck.enabled = false;
            }
        }
        else
        {
            audio.Play();
            soundDisabled = false;
            if (soundCheck != null)
            {
                soundCheck.enabled = true;
            }
        }

        yield return null;
    }

    public void disableSound()
    {
        soundDisabled = !soundDisabled;
        // The toggle writes the new string but does not call PlayerPrefs.Save itself.
        if (soundDisabled)
        {
            soundDisabled = true;
            audio.Stop();
            soundCheck.enabled = false;
            PlayerPrefs.SetString("disableSound", "True");
            print(PlayerPrefs.GetString("disableSound"));
        }

        if (!soundDisabled)
        {
            soundDisabled = false;
            audio.Play();
            soundCheck.enabled = true;
            PlayerPrefs.SetString("disableSound", "False");
            print(PlayerPrefs.GetString("disableSound"));
        }

    }


}
