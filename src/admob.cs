using UnityEngine;
using System;
using GoogleMobileAds.Api;

/// <summary>
/// Holds one banner, one interstitial and the shared rewarded-video singleton; the game scripts
/// call into it to show ads.
/// </summary>
public class admob : MonoBehaviour
{
    private BannerView bannerView;

    private InterstitialAd interstitial;

    private RewardBasedVideoAd rewardedAd;

    /// <summary>
    /// Preloads the interstitial and rewarded video at startup; the banner is loaded only when
    /// RequestBanner is called.
    /// </summary>
    public void Start()
    {
        MobileAds.Initialize("YOUR_ADMOB_APP_ID");

        this.RequestInterstitial();

        this.CreateAndLoadRewardedAd();
    }

    /// <summary>
    /// Each call replaces the current banner with a new one and starts loading it, so repeated
    /// calls never stack banners.
    /// </summary>
    public void RequestBanner()
    {

        string adUnitId="YOUR_BANNER_AD_UNIT_ID";

        if (this.bannerView != null)
        {
            this.bannerView.Destroy();
        }

        // Create a 320x100 banner at the bottom of the screen.
        AdSize adSize = new AdSize(320, 100);
        this.bannerView = new BannerView(adUnitId, adSize, AdPosition.Bottom);
        // Called when an ad request has successfully loaded.
        this.bannerView.OnAdLoaded += this.HandleAdLoaded;
        // Called when an ad request failed to load.
        this.bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        // Called when an ad is clicked.
        this.bannerView.OnAdOpening += this.HandleAdOpened;
        // Called when the user returned from the app after an ad click.
        this.bannerView.OnAdClosed += this.HandleAdClosed;
        // Called when the ad click caused the user to leave the application.
        this.bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        this.bannerView.LoadAd(request);
    }

    /// <summary>
    /// Always builds a fresh interstitial, because one instance is shown once and then replaced.
    /// </summary>
    public void RequestInterstitial()
    {
        string adUnitId="YOUR_INTERSTITIAL_AD_UNIT_ID";

        // Clean up the old ad before loading a new one.
        if (this.interstitial != null)
        {
            this.interstitial.Destroy();
        }

        // Create an interstitial.
        this.interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        this.interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        this.interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        this.interstitial.OnAdOpening += this.HandleInterstitialOpened;
        // Called when the ad is closed.
        this.interstitial.OnAdClosed += this.HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        this.interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        this.interstitial.LoadAd(request);
    }

    /// <summary>
    /// RewardBasedVideoAd.Instance is a singleton, so the handlers are added only on the first
    /// call; later calls only load.
    /// </summary>
    public void CreateAndLoadRewardedAd()
    {

       string adUnitId="YOUR_REWARDED_AD_UNIT_ID";

       if (this.rewardedAd == null)
       {
       this.rewardedAd = RewardBasedVideoAd.Instance;
        
        // Called when an ad request has successfully loaded.
        this.rewardedAd.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
        // Called when an ad request failed to load.
        this.rewardedAd.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        // Called when an ad is shown.
        this.rewardedAd.OnAdOpening += this.HandleRewardBasedVideoOpened;
        // Called when the ad starts to play.
        this.rewardedAd.OnAdStarted += this.HandleRewardBasedVideoStarted;
        // Called when the user should be rewarded for watching a video.
        this.rewardedAd.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        // Called when the ad is closed.
        this.rewardedAd.OnAdClosed += this.HandleRewardBasedVideoClosed;
        // Called when the ad click caused the user to leave the application.
        this.rewardedAd.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;
       }

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the rewarded ad with the request.
        this.rewardedAd.LoadAd(request, adUnitId);
    }

    /// <summary>
    /// Needs RequestInterstitial to have run first (Start does this); otherwise interstitial is
    /// null and this throws.
    /// </summary>
    public void ShowInterstitial()
    {
        if (this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
        }
        else
        {
            MonoBehaviour.print("Interstitial is not ready yet");
        }
    }

    /// <summary>
    /// Starts the next rewarded load right after Show, so the ad is ready for the next trigger.
    /// </summary>
    public void ShowRewardedAd()
    {
        if (this.rewardedAd.IsLoaded())
        {
            this.rewardedAd.Show();
            this.CreateAndLoadRewardedAd();
        }
        else
        {
            MonoBehaviour.print("Rewarded ad is not ready yet");
        }
    }
    /// <summary>
    /// Throws if no banner has been requested yet; banneraddestroy below checks for null first.
    /// </summary>
    public void destroybannerad(){
        this.bannerView.Destroy();

    }

    /// <summary>
    /// Null-guarded variant; bannerView keeps the destroyed reference afterwards.
    /// </summary>
    public void banneraddestroy(){
        if(bannerView!=null){
        bannerView.Destroy();
        }
    }
    #region Banner callback handlers

    public void HandleAdLoaded(object sender, EventArgs args)
    {
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
    }

	#endregion

	#region Interstitial callback handlers

	public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        // The next interstitial is requested once the shown one is closed, not while it shows.
        this.RequestInterstitial();
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
    }

	#endregion

	#region RewardBasedVideo callback handlers

	public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
    }

#endregion
}
