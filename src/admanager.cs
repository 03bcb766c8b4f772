using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Loads one interstitial at startup and reloads it after each closed show or failed load.
/// </summary>
public class admanager : MonoBehaviour {
    public InterstitialAd interAd;

    // Use this for initialization
    private void Start () {
        MobileAds.Initialize ("YOUR_ADMOB_APP_ID");
        requestInter ();
    }
    /// <summary>
    /// Destroys any previous interstitial before creating the next, so only one native ad object is
    /// held at a time.
    /// </summary>
    private void requestInter () {
        string adunit = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        if (interAd != null) {
            interAd.Destroy ();
        }
        ///////////interstitial iniializing

        interAd = new InterstitialAd (adunit);
        ///////////interstitial iniializing
        //interstitial events
        interAd.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        interAd.OnAdClosed += HandleInterstitialClosed;
        //interstitial events

        AdRequest request = new AdRequest.Builder ().Build ();
        interAd.LoadAd (request);
    }

    /// <summary>
    /// Shows only a loaded ad; the next one is requested when it closes, so later calls need no
    /// separate load.
    /// </summary>
    public void displayinter () {
        if (interAd.IsLoaded ()) {
            interAd.Show ();
        } else {
            print ("Interstitial is not ready yet");
        }
    }

    /// <summary>
    /// Retries at once on any load failure, with no delay or attempt limit.
    /// </summary>
    public void HandleInterstitialFailedToLoad (object sender, AdFailedToLoadEventArgs args) {
        requestInter ();
    }

    public void HandleInterstitialClosed (object sender, System.EventArgs args) {
        requestInter ();
    }
}
