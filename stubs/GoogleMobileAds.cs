// Stand-in for the Google Mobile Ads plug-in, which cannot run here: not its code and no ad service.
// A request loads at once; Show prints which ad showed and raises its events, and the player closes
// it in the next frame; Destroy unloads, and prints a line when it takes a showing ad off the screen.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) { }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public readonly int width, height;
        public AdSize(int width, int height) { this.width = width; this.height = height; }
    }

    public enum AdPosition { Top, Bottom }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class Reward : EventArgs { }

    /// <summary>What the three kinds of ad share: loading, the common events and showing.</summary>
    public abstract class Ad
    {
        bool loaded;
        protected string showing;
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public bool IsLoaded() => loaded;

        public void Destroy()
        {
            if (showing != null) Debug.Log("[ad] " + showing + " removed");
            loaded = false;
            showing = null;
        }

        protected void Load()
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        protected void Present(string kind, Action whileOpen = null)
        {
            loaded = false;
            showing = kind;
            Debug.Log("[ad] " + kind + " shows");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            whileOpen?.Invoke();
            Engine.nextFrame += () =>
            {
                if (showing == null) return;
                showing = null;
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            };
        }
    }

    public class BannerView : Ad
    {
        readonly AdSize size;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition adPosition) { size = adSize; position = adPosition; }

        public void LoadAd(AdRequest request)
        {
            Load();
            showing = "banner";
            Debug.Log($"[ad] banner shows ({size.width}x{size.height}, {position})");
        }
    }

    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) => Load();
        public void Show() => Present("interstitial");
    }

    public class RewardBasedVideoAd : Ad
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        RewardBasedVideoAd() { }

        public void LoadAd(AdRequest request, string adUnitId) => Load();

        public void Show() => Present("rewarded video", () =>
        {
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward());
        });
    }
}
