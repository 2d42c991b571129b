/*
 * Drives a rewarded video through the VMAX plugin and pays out its reward. InititalizeVmax must
 * run first: it starts the SDK, builds the rewarded-video plugin with request code 1 and starts
 * caching an ad, after which ShowIncentVideoAd plays it. The plugin reports back through the
 * public callback methods, which set static availability flags keyed by request code.
 * onRewardVideoCompleted grants coins and gems, while OnApplicationPause and CheckAdCondition
 * clear the video flags if no completion arrives within about one second of returning from a
 * played video.
 */
using System.Collections;
using UnityEngine;


public class VmaxAdManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake only; later copies leave it pointing at the first instance.
    /// </summary>
    public static VmaxAdManager instance = null;
    private VMAXPlugin vMaxPlugin;
    private VMAXPlugin vMaxPluginInterstial;
    private VMAXPlugin vMaxPluginIncentVideo;
    private RewardVideo rewardVideo;
    private WalletElement walletElement;
    /// <summary>
    /// isVideoAvailable becomes true only when request code 1 reports a cached ad, and is cleared
    /// by any other cache report, a failed cache, a collapse, a dismiss, a completed reward or
    /// CheckAdCondition.
    /// </summary>
    public static bool isVideoAvailable;
    public static bool isInterstialAvailable;
    private string status;
    private string status1;
    private string status2;
    public int videoAdLimitNo = 100;
    /// <summary>
    /// isVideoStarted is set once the video is presented and makes the next resume run
    /// CheckAdCondition; isVideoCompleted tells that check the reward for that video arrived.
    /// </summary>
    public static bool isVideoStarted = false;
    public static bool isVideoCompleted = false;
    public static bool incentVideoAdCompleted = false;
    public static bool initComplete = false;
    private string walletElementName = string.Empty;
    /// <summary>
    /// Zeroed by updateVideoWatchedDailyBasis, which writes the same value to PlayerPrefs under the
    /// key videoWatchedCounter.
    /// </summary>
    [HideInInspector]
    public int videoWatchedCounter;
    /// <summary>
    /// Unscaled seconds summed by CheckAdCondition; set back to 0 once it reaches 1.
    /// </summary>
    private float counter;

    void Awake()
    {
        // Only the first copy survives scene loads; a duplicate goes with its scene.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this);
        }
        // Static flags keep their values across scene loads, so they are cleared whenever this
        // object wakes.
        isVideoStarted = isVideoCompleted = false;
    }
    public void InititalizeVmax()
    {
        // Set before the SDK call, so it reads true even if any later step here throws.
        initComplete = true;
        VMAXPlugin.initVmaxSdk();
        // The same currency name ties the wallet element, the reward video and initRewardedVideo
        // together.
        string walletElementName = "Gold Coins";
        WalletElement walletElement = new WalletElement(walletElementName);
        walletElement.setCallbackHandlerName(gameObject.name);
        walletElement.setWalletListener();
        walletElement.setCurrencyIcon("coin");
        RewardVideo rewardVideo = new RewardVideo(walletElementName);
        rewardVideo.setDelegate();
        rewardVideo.setCallbackHandlerName(gameObject.name);

        // Request code 1 below is how the callbacks recognise this rewarded video; the banner
        // plugin uses 3 and the callbacks treat 2 as the interstitial.
        vMaxPluginIncentVideo = new VMAXPlugin("INCENT_VIDEO_AD_SPOT_ID", VMAXPlugin.UX_INTERSTITIAL, false);
        vMaxPluginIncentVideo.setAppOrientation(VMAXPlugin.ORIENTATION_AUTO);
        vMaxPluginIncentVideo.setCallbackHandlerName(gameObject.name);
        vMaxPluginIncentVideo.setRequestCode(1);
        vMaxPluginIncentVideo.setAdListener();
        vMaxPluginIncentVideo.initRewardedVideo(walletElementName);
        vMaxPluginInterstial = new VMAXPlugin("INTERSTITIAL_AD_SPOT_ID", VMAXPlugin.UX_INTERSTITIAL, false);
        vMaxPluginInterstial.setCallbackHandlerName(gameObject.name);
        vMaxPluginInterstial.setRequestCode(2);
        vMaxPluginInterstial.setAdListener();
        updateVideoWatchedDailyBasis();
        // Caching starts right away, so adViewDidCacheAd with code 1 can mark a video available
        // before anyone calls ShowIncentVideoAd.
        RequestIncentVideo();
    }
    /// <summary>
    /// Builds a banner plugin with request code 3 into vMaxPlugin; it neither caches nor shows an
    /// ad.
    /// </summary>
    private void RequestBanner()
    {
        vMaxPlugin = new VMAXPlugin("BANNER_AD_SPOT_ID", VMAXPlugin.UX_BANNER, false);
        vMaxPlugin.setAppOrientation(VMAXPlugin.ORIENTATION_AUTO);
        vMaxPlugin.setCallbackHandlerName(gameObject.name);
        vMaxPlugin.setRequestCode(3);
        vMaxPlugin.setAdListener();
    }

    public void RequestInterstial()
    {
        vMaxPluginInterstial.cacheAd();
    }

    /// <summary>
    /// Needs InititalizeVmax to have run, since vMaxPluginIncentVideo is created there; the result
    /// comes back through adViewDidCacheAd or didFailedToCacheAd.
    /// </summary>
    public void RequestIncentVideo()
    {
        vMaxPluginIncentVideo.cacheAd();
    }

    public void ShowInterstial()
    {
        vMaxPluginInterstial.showAd();
    }
    /// <summary>
    /// Shows what the rewarded-video plugin has cached; progress comes back through willPresentAd
    /// and onRewardVideoCompleted.
    /// </summary>
    public void ShowIncentVideoAd()
    {
        vMaxPluginIncentVideo.showAd();
        status = "Show Ad";
        status1 = "Show Ad";
        status2 = "Show Ad";
    }
    /// <summary>
    /// Repoints the existing rewarded-video plugin at another spot and UX type instead of creating
    /// a new plugin.
    /// </summary>
    void InitializeVservAd(string adSpotId, int type)
    {
        vMaxPluginIncentVideo.setAdSpotId(adSpotId);
        vMaxPluginIncentVideo.setUxType(type);
    }
    void OnApplicationPause(bool pauseStatus)
    {
        // The null checks cover a pause that happens before InititalizeVmax has created the
        // plugin.
        if (pauseStatus)
        {
            status1 = "Video Paused";
            if (vMaxPluginIncentVideo != null)
            {
                vMaxPluginIncentVideo.onPause();
                vMaxPluginIncentVideo.pauseRefresh();
            }
        }
        else
        {
            if (vMaxPluginIncentVideo != null)
            {
                vMaxPluginIncentVideo.onResume();
                vMaxPluginIncentVideo.resumeRefresh();
            }
            // After a presented video, wait about one real second so a late onRewardVideoCompleted
            // can set isVideoCompleted before CheckAdCondition withdraws the offer.
            if (isVideoStarted)
            {
                // Cleared here, so only the first resume after a presented video runs the check.
                isVideoStarted = false;
                StartCoroutine(CheckAdCondition());
            }
        }
    }
    // *******************************
    // Call backs
    // *******************************
    public void didFailedToLoadAd(string requestCode)
    {
        // Each callback gets the request code as a string: "1" is the rewarded video and "2" the
        // interstitial; any other code changes nothing here.
        if (requestCode.Equals("1"))
        {
            status = "Video didFailedToLoadAd requestCode :" + requestCode;
        }
        if (requestCode.Equals("2"))
        {
            status = "Interstial didFailedToLoadAd requestCode : " + requestCode;
        }
    }
    public void AdStateChanged(string requestCode)
    {
        status = "AdStateChanged requestCode : " + requestCode;
    }
    public void adViewDidCacheAd(string requestCode)
    {
        status = "Cached VIdeo";
        // Every cache report first clears the video flag, so an interstitial cache with code 2
        // also leaves the video marked unavailable.
        isVideoAvailable = false;
        if (requestCode.Equals("1"))
        {
            isVideoAvailable = true;
            status = "VIdeo adViewDidCacheAd requestCode : " + requestCode;
        }
        if (requestCode.Equals("2"))
        {
            isInterstialAvailable = true;

            status = "Interstial adViewDidCacheAd requestCode : " + requestCode;
        }
    }
    public void adViewDidLoadAd(string requestCode)
    {
        if (requestCode.Equals("1"))
        {
            status = "VIdeo adViewDidLoadAd requestCode : " + requestCode;
        }
        if (requestCode.Equals("2"))
        {
            status = "Interstial adViewDidLoadAd requestCode : " + requestCode;
        }
    }
    public void didFailedToCacheAd(string requestCode)
    {
        status = "Failed to Cache";
        if (requestCode.Equals("1"))
        {
            isVideoAvailable = false;
            status = "VIdeo didFailedToCacheAd requestCode : " + requestCode;
        }
        if (requestCode.Equals("2"))
        {
            isInterstialAvailable = false;
            status = "Interstial didFailedToCacheAd requestCode : " + requestCode;
        }
    }
    public void onAdCollapsed(string requestCode)
    {
        if (requestCode.Equals("1"))
        {
            status = "VIdeo onAdCollapsed:" + requestCode;
            // The flag stays false until another adViewDidCacheAd arrives with code 1.
            isVideoAvailable = false;
        }
        if (requestCode.Equals("2"))
        {
            status = "Interstial onAdCollapsed requestCode : " + requestCode;
        }
    }
    public void didInteractWithAd(string requestCode)
    {
        if (requestCode.Equals("1"))
        {
            status = "VIdeo didInteractWithAd" + requestCode;
        }
        if (requestCode.Equals("2"))
        {
            status = "Interstial didInteractWithAd requestCode : " + requestCode;
        }
    }
    public void willDismissAd(string requestCode)
    {
        if (requestCode.Equals("1"))
        {
            isVideoAvailable = false;
            isVideoAvailable = false;
        }
        if (requestCode.Equals("2"))
        {
            isInterstialAvailable = false;
            status = "Interstial willDismissAd requestCode : " + requestCode;
        }
    }
    public void willLeaveApp(string requestCode)
    {
        if (requestCode.Equals("1"))
        {
            status = "VIdeo willLeaveApp" + requestCode;
        }
        if (requestCode.Equals("2"))
        {
            status = "Interstial willLeaveApp requestCode : " + requestCode;
        }
    }
    public void willPresentAd(string requestCode)
    {
        if (requestCode.Equals("1"))
        {
            // The start flag makes the next resume run CheckAdCondition; the completion flag is
            // cleared, as this video has not been rewarded yet.
            isVideoStarted = true;
            isVideoCompleted = false;
        }
        if (requestCode.Equals("2"))
        {
            status = "Interstial willPresentAd requestCode : " + requestCode;
        }
    }
    public void onConnectionFailure(string message)
    {
        status = "developer onConnectionFailure" + message;
    }
    public void onRewardVideoPlaybackError(string error)
    {
        status2 = "developer onRewardVideoPlaybackError : " + error;
    }
    public void onRewardVideoInterrupted(string message)
    {
        status2 = "developer onRewardVideoInterrupted : " + message;
    }
    public void onRewardVideoCompleted(string reward)
    {
        // The reward string goes only into status2; the amounts paid come from index 2 of the
        // store's free pack arrays.
        status2 = "developer onRewardVideoCompleted : " + reward;
        isVideoAvailable = false;

        // For example, with freePackCoinValues[2] = 50 and freePackGemValues[2] = 1, the coin
        // total and GameManager.TC each grow by 50, the gem total and TG by 1, and the popup reads
        // 50 coins, 1 gem.
        Global.totalCoinsEarnedThroughoutTheGame += MenuSystem.instance.GetComponent<StoreMenuState>().freePackCoinValues[2];
        Global.totalGemsEarnedThroughoutTheGame += MenuSystem.instance.GetComponent<StoreMenuState>().freePackGemValues[2];

        GameManager.TC += MenuSystem.instance.GetComponent<StoreMenuState>().freePackCoinValues[2];
        GameManager.TG += MenuSystem.instance.GetComponent<StoreMenuState>().freePackGemValues[2];
        Global.sourceType = "Ad View Completion Reward";
        Global.gcSourced = MenuSystem.instance.GetComponent<StoreMenuState>().freePackCoinValues[2].ToString();
        Global.pcSourced = MenuSystem.instance.GetComponent<StoreMenuState>().freePackGemValues[2].ToString();
        Global.gcSourcedDouble = MenuSystem.instance.GetComponent<StoreMenuState>().freePackCoinValues[2];
        Global.pcSourcedDouble = MenuSystem.instance.GetComponent<StoreMenuState>().freePackGemValues[2];
        Global.sourceName = "null";
        // The mission check runs only while this flag is still false; setting it makes later
        // rewards skip the check.
        if (!Global.isEarnedFromStoreFreeSection)
        {
            Global.isEarnedFromStoreFreeSection = true;
            MissionSystemManager.instance.CheckFreeCoinsEarnedFromStore();
        }
        Global.offerID = "null";
        Global.pitchResult = "null";
        Global.pitchID = "null";

        SoundManager.instance.PlaySFX(SoundState.SFX_REWARDED);
        MainMenuState.instance.DisplayNotificationPopUp(true, "AWESOME!", "Thank you for watching an Ad.\nYou earned: " + MenuSystem.instance.GetComponent<StoreMenuState>().freePackCoinValues[2].ToString() + " coins, " + MenuSystem.instance.GetComponent<StoreMenuState>().freePackGemValues[2].ToString() + " gem.");
        MainMenuState.instance.UpdateTreasury();
        isVideoAvailable = false;
        // Set before the free packs are rechecked, and it keeps a pending CheckAdCondition from
        // clearing the offer.
        isVideoCompleted = true;
        incentVideoAdCompleted = true;
        MenuSystem.instance.GetComponent<StoreMenuState>().CheckFreePacksAvailibility();
    }
    public void updateVideoWatchedDailyBasis()
    {
        // The stored value is read and then overwritten, so each call leaves both the field and
        // PlayerPrefs at 0.
        videoWatchedCounter = PlayerPrefs.GetInt("videoWatchedCounter", 0);
        videoWatchedCounter = 0;
        PlayerPrefs.SetInt("videoWatchedCounter", videoWatchedCounter);
    }
    IEnumerator CheckAdCondition()
    {
        // Each pass waits for the end of a frame, adds that frame's unscaled time, which ignores
        // Time.timeScale, and starts a new pass until counter reaches 1, about 60 passes at 60
        // frames per second. If no video completed, it then clears the availability and completion
        // flags and rechecks the free packs.
        yield return new WaitForEndOfFrame();
        counter += Time.unscaledDeltaTime;
        if (counter < 1)
        {
            StartCoroutine(CheckAdCondition());
        }
        else
        {
            if (isVideoCompleted == false)
            {
                isVideoAvailable = false;
                incentVideoAdCompleted = false;
                MenuSystem.instance.GetComponent<StoreMenuState>().CheckFreePacksAvailibility();
            }
            // Reset so the next resume measures a fresh second.
            counter = 0;
        }
    }
}
