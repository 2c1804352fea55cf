/*
 * Shows Unity Ads video placements and reports each outcome to Unity Analytics. Each coroutine
 * polls the placement's readiness once per frame and shows the ad as soon as it is ready. If the
 * placement never becomes ready, the coroutine keeps polling. The result callbacks map Finished,
 * Skipped and Failed to separate custom events. Only a finished rewarded video changes game state.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;

public class MostrarAds : MonoBehaviour
{
    IEnumerator showSimpleAd()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = NormalAdCallbackhandler;

        // Yielding null retries on the next frame, so the coroutine waits without blocking the
        // game.
        while (!Advertisement.IsReady("video")) { yield return null; }
        Advertisement.Show("video",options);
    }

    void NormalAdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Analytics.CustomEvent("NormalAdFinish");
                print("usuario viendo la publicidad");
                break;
            case ShowResult.Skipped:
                Analytics.CustomEvent("NormalAdSkipped");
                print("el usuario no vio la publicidad");
                break;
            case ShowResult.Failed:
                Analytics.CustomEvent("NormalAdFailed");
                print("Fallo la publicidad");
                break;
        }
    }

    IEnumerator ShowRewardedAd()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = RewardeAdCallbackhandler;

        while (!Advertisement.IsReady("rewardedVideo")) { yield return null; }
        Advertisement.Show("rewardedVideo", options);
    }

    void RewardeAdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Analytics.CustomEvent("RewardeAdFinish");
                // Adds 25 to the stored coin total, for example 100 becomes 125. Skipped or failed
                // rewarded ads add nothing.
                int coins = PlayerPrefs.GetInt("Coins");
                coins += 25;
                PlayerPrefs.SetInt("Coins", coins);
                print("usuario viendo la publicidad");
                break;
            case ShowResult.Skipped:
                Analytics.CustomEvent("RewardeAdSkipped");
                print("el usuario no vio la publicidad");
                break;
            case ShowResult.Failed:
                Analytics.CustomEvent("RewardeAdFailed");
                print("Fallo la publicidad");
                break;
        }
    }
}
