/*
 * Wraps the admob plugin in one shared component: Start publishes it as the static Instance, keeps
 * it across scene loads, initialises the plugin with the inspector's banner and interstitial ids
 * and requests the first interstitial. Other scripts reach it only through Instance, so it must
 * have started before they call it.
 */
using UnityEngine;
using admob;

public class AdManager : MonoBehaviour
{
    public string bannerId;
    public string interId;
    public static AdManager Instance { set; get; }
    void Start()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);       
        Admob.Instance().initAdmob(bannerId, interId);
        AddLoader();
    }

    public void AddLoader()
    {
        Admob.Instance().loadInterstitial();
    }

    public void ShowBanner()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0, "defaultBanner");
    }

    public void RemoveBanner()
    {
        Admob.Instance().removeAllBanner();
    }

    public void ShowInterstitial()
    {
        // When no ad is ready yet, the call is skipped rather than queued.
        if (Admob.Instance().isInterstitialReady())
        {
            Admob.Instance().showInterstitial();
        }
    }

    public void ShowRewarded()
    {
        if (Admob.Instance().isRewardedVideoReady())
        {
            Admob.Instance().showRewardedVideo();
        }
    }
}
