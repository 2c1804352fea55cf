// Stand-in for Google Mobile Ads (GoogleMobileAds.Api), beside the AdFailedToLoadEventArgs that src/
// holds: no ad network is here, so a banner's request is printed and fails to load.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Top }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;

        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Console.WriteLine("Google Mobile Ads: banner " + adUnitId + " requested at " + position);
            AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No ad network is reachable here" });
        }

        public void Destroy() => Console.WriteLine("Google Mobile Ads: banner destroyed");
    }
}
