// Commands for the ad jobs: rewarded video, interstitial and native icon ad.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

static partial class Program
{
    /// <summary>
    /// Prints the SDK callbacks recorded since the last call and then clears them, so each ads
    /// command shows only the callbacks its own step caused, followed by the ad flags and the TC/TG
    /// wallet.
    /// </summary>
    static void PrintAds()
    {
        Console.WriteLine($"  sdk callbacks: {string.Join(" ", VMAXPlugin.Callbacks)}");
        VMAXPlugin.Callbacks.Clear();
        Console.WriteLine($"  video available={VmaxAdManager.isVideoAvailable} completed={VmaxAdManager.isVideoCompleted} interstitial available={VmaxAdManager.isInterstialAvailable}");
        Console.WriteLine($"  wallet: TC={GameManager.TC} TG={GameManager.TG}");
    }

    static void RegisterAds()
    {
        Add("ads-init", "set up VMAX and cache a rewarded video (InititalizeVmax)", a => { VmaxAdManager.instance.InititalizeVmax(); PrintAds(); });
        // Only sets VMAXPlugin.FailNextAd and prints nothing, so its effect shows on a later
        // caching command such as ads-init or ads-cache.
        Add("ads-fail-next", "make the next ad fail to cache", a => VMAXPlugin.FailNextAd = true);
        Add("ads-video", "show the rewarded video (ShowIncentVideoAd)", a => { VmaxAdManager.instance.ShowIncentVideoAd(); PrintAds(); });
        Add("ads-cache", "cache another rewarded video (RequestIncentVideo)", a => { VmaxAdManager.instance.RequestIncentVideo(); PrintAds(); });
        // Calls willPresentAd with "1" and no completion callback after it, which is how the
        // player leaving before the reward is modelled.
        Add("ads-abandon", "the SDK presents the rewarded video and the player leaves it before the reward (willPresentAd alone)", a => { VmaxAdManager.instance.willPresentAd("1"); PrintAds(); });
        Add("ads-away", "the app goes to the background and back (OnApplicationPause), then 1.5 s pass", a =>
        {
            // Pausing and then resuming models one trip to the background; the 90 frames that
            // follow are the 1.5 s of the help text, which is 60 frames a second.
            EngineHost.Pause(true);
            EngineHost.Pause(false);
            EngineHost.Tick(90);
            PrintAds();
        });
        Add("ads-interstitial", "cache and show an interstitial", a =>
        {
            // The request comes before the show so that an interstitial can be cached when
            // ShowInterstial runs.
            VmaxAdManager.instance.RequestInterstial();
            VmaxAdManager.instance.ShowInterstial();
            PrintAds();
        });
        Add("ads-icon", "ads-icon [file.png]: native icon ad on a button; downloads the icon and clicks it", a =>
        {
            // A given path is made absolute because it is later turned into a file URI. Without an
            // argument, a fixed PNG decoded from the embedded Base64 text is written to the temp
            // folder and used.
            string png = a.Length > 0 ? Path.GetFullPath(a[0]) : Path.Combine(Path.GetTempPath(), "vmax-icon.png");
            if (a.Length == 0)
                File.WriteAllBytes(png, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAQAAAAECAIAAAAmkwkpAAAAEElEQVR4nGP438AARwzEcQB+ohfxXaFgBQAAAABJRU5ErkJggg=="));
            // A camera tagged MainCamera is created only when Camera.main finds none, so repeated
            // runs do not add more cameras.
            if (Camera.main == null) new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
            var button = new GameObject("AdIcon").AddComponent<Button>();
            // The button gets its own Image, and that Image's sprite is checked after caching to
            // see whether the icon was applied.
            button.image = button.gameObject.AddComponent<Image>();
            var plugin = new VMAXPlugin("NATIVE_ICON_SPOT_ID", VMAXPlugin.UX_NATIVE, false);
            VMaxIcon.RegisterIcon(plugin, button);
            var icon = button.GetComponent<VMaxNativeAdComponent>();
            // result stays null until one of the two cache events fires. RunUntil polls for it for
            // up to 600 frames, and "pending" is printed if neither event fired.
            string result = null;
            icon.AdViewDidCacheAd += (s, e) => result = "cached";
            icon.AdViewDidFailedToCacheAd += (s, e) => result = "failed";
            VMAXPlugin.NativeAdJson = "{\"imageIcon\":{\"imageurl\":\"" + new Uri(png).AbsoluteUri + "\",\"width\":4,\"height\":4}}";
            // The handlers are attached before cacheAd, so an event raised during this call is not
            // missed.
            plugin.cacheAd();
            EngineHost.RunUntil(() => result != null, 600);
            Console.WriteLine($"  icon {result ?? "pending"} from {png}; sprite set={button.image.sprite != null}");
            // Invoking onClick stands for a tap. iconClicks then shows how many clicks the plugin
            // counted.
            button.onClick.Invoke();
            Console.WriteLine($"  clicked: plugin saw {plugin.iconClicks} click(s)");
        });
    }
}
