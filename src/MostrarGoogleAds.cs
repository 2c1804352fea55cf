/*
 * Creates and loads a top smart banner in Awake when the device reports a network connection. The
 * banner's load-failure and opened events are routed to Unity Analytics custom events.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class MostrarGoogleAds : MonoBehaviour
{
    private static string idBanner = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

    /// <summary>
    /// The field is static, so every instance shares one banner. It stays null when there is no
    /// network at Awake, and each later Awake with a connection replaces it.
    /// </summary>
    public static BannerView banner;

    void Awake()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable) { print("No hay internet"); }
        else
        {
            banner = new BannerView(idBanner, AdSize.SmartBanner, AdPosition.Top);
            AdRequest request = new AdRequest.Builder().Build();
            banner.AdFailedToLoad += HandleAdFailedToLoad;
            banner.AdOpened += HandleAdOpened;
            banner.LoadAd(request);

        }

    }

    private void HandleAdFailedToLoad(object sender, EventArgs args)
    {
        Analytics.CustomEvent("FailLoadGoogleAd");
        // The second event attaches the failure message read from the load-failure event
        // arguments.
        Analytics.CustomEvent("FailLoadGoogleAd",new Dictionary<string,object>
        {
            {"Error",((AdFailedToLoadEventArgs)args).Message }
        });
    }

    private void HandleAdOpened(object sender, EventArgs args)
    {
        Analytics.CustomEvent("GoogleAdOpened");
    }

}
