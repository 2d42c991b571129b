// Stand-in for the VMAX ads SDK (VMAXPlugin, WalletElement, RewardVideo): serves local ads and reports
// to the game's listener the way the SDK's UnitySendMessage callbacks do.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class VMAXPlugin
{
    public const int UX_BANNER = 0;
    public const int UX_INTERSTITIAL = 1;
    public const int UX_NATIVE = 2;
    public const int ORIENTATION_AUTO = 0;

    public static bool SdkInitialized;
    /// Host/test setting: the next cacheAd fails (didFailedToCacheAd) instead of caching.
    public static bool FailNextAd;
    /// The native ad response a UX_NATIVE plugin delivers to its NativeAdComponent on cacheAd.
    public static string NativeAdJson;
    /// Every callback sent to the game, as "method(arg)".
    public static List<string> Callbacks = new List<string>();

    public string adSpotId;
    public int uxType;
    public int orientation;
    public int requestCode;
    public string callbackHandlerName;
    public bool listenerSet;
    public bool isCached;
    public bool paused;
    public bool refreshPaused;
    public int iconClicks;
    public RewardVideo rewardVideo;
    /// Set by the game (VMaxIcon.RegisterIcon); receives OnAdCached(plugin, json).
    public MonoBehaviour NativeAdComponent;

    public VMAXPlugin(string adSpotId, int uxType, bool cacheOnInit)
    {
        this.adSpotId = adSpotId;
        this.uxType = uxType;
    }

    public static void initVmaxSdk() { SdkInitialized = true; }

    public void setAppOrientation(int o) { orientation = o; }
    public void setCallbackHandlerName(string name) { callbackHandlerName = name; }
    public void setRequestCode(int code) { requestCode = code; }
    public void setAdListener() { listenerSet = true; }
    public void setAdSpotId(string id) { adSpotId = id; }
    public void setUxType(int type) { uxType = type; }
    public void onPause() { paused = true; }
    public void onResume() { paused = false; }
    public void pauseRefresh() { refreshPaused = true; }
    public void resumeRefresh() { refreshPaused = false; }

    public void initRewardedVideo(string currencyName)
    {
        RewardVideo.byCurrency.TryGetValue(currencyName, out rewardVideo);
    }

    public void cacheAd()
    {
        if (FailNextAd)
        {
            FailNextAd = false;
            isCached = false;
            Notify("didFailedToCacheAd");
            return;
        }
        isCached = true;
        Notify("adViewDidCacheAd");
        if (uxType == UX_NATIVE && NativeAdComponent != null && NativeAdJson != null)
            Invoke(NativeAdComponent, "OnAdCached", this, NativeAdJson);
    }

    public void showAd()
    {
        if (!isCached)
        {
            Notify("didFailedToLoadAd");
            return;
        }
        isCached = false;
        Notify("willPresentAd");
        if (rewardVideo != null)
            Send(rewardVideo.callbackHandlerName, "onRewardVideoCompleted", rewardVideo.currencyName);
        Notify("willDismissAd");
    }

    public void _onIconClicked()
    {
        iconClicks++;
        Notify("didInteractWithAd");
    }

    void Notify(string method)
    {
        if (listenerSet) Send(callbackHandlerName, method, requestCode.ToString());
    }

    /// Like UnitySendMessage: calls the named method on the components of the object with that name.
    internal static void Send(string objectName, string method, string arg)
    {
        Callbacks.Add(method + "(" + arg + ")");
        GameObject go = objectName == null ? null : GameObject.Find(objectName);
        if (go == null) return;
        // The receiving method runs before Send returns. UnitySendMessage from a native plugin
        // instead queues the call for Unity's main thread, so there callbacks arrive later.
        foreach (var c in go.GetComponents<MonoBehaviour>()) Invoke(c, method, arg);
    }

    static void Invoke(object target, string method, params object[] args)
    {
        MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        if (m != null) m.Invoke(target, args);
    }
}

public class WalletElement
{
    public string currencyName;
    public string callbackHandlerName;
    public string currencyIcon;
    public bool listenerSet;

    public WalletElement(string currencyName) { this.currencyName = currencyName; }
    public void setCallbackHandlerName(string name) { callbackHandlerName = name; }
    public void setWalletListener() { listenerSet = true; }
    public void setCurrencyIcon(string icon) { currencyIcon = icon; }
}

public class RewardVideo
{
    internal static Dictionary<string, RewardVideo> byCurrency = new Dictionary<string, RewardVideo>();
    public string currencyName;
    public string callbackHandlerName;

    public RewardVideo(string currencyName) { this.currencyName = currencyName; }
    public void setDelegate() { byCurrency[currencyName] = this; }
    public void setCallbackHandlerName(string name) { callbackHandlerName = name; }
}
