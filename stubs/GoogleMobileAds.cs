// Stand-in for the Google Mobile Ads plugin's runtime classes: no ad network is reached and no ad
// is drawn. A banner keeps whether it is shown; an interstitial closes as soon as it shows.
using System;
using UnityEngine;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Player")]

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }

    public class AdSize
    {
        public static AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        internal static BannerView shown;
        AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.position = position; }

        public void LoadAd(AdRequest request) { }
        public void Show() { shown = this; }
        public void Hide() { shown = null; }
        public override string ToString() { return "Banner at the " + position.ToString().ToLowerInvariant(); }
    }

    public class InterstitialAd
    {
        bool loaded;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request) { loaded = true; }
        public bool IsLoaded() { return loaded; }

        // The ad closes at the start of the next frame.
        public void Show()
        {
            Console.WriteLine("interstitial ad shows");
            loaded = false;
            Engine.Later(() => OnAdClosed?.Invoke(this, EventArgs.Empty));
        }
    }
}
