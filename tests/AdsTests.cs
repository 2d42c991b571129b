// Rewarded video, interstitial and native icon ad through the VMAX stand-in.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AdsTests
{
    const string IconPng = "iVBORw0KGgoAAAANSUhEUgAAAAQAAAAECAIAAAAmkwkpAAAAEElEQVR4nGP438AARwzEcQB+ohfxXaFgBQAAAABJRU5ErkJggg==";

    static VmaxAdManager Init(bool failAd = false)
    {
        Scene.Load();
        VMAXPlugin.Callbacks.Clear();
        VMAXPlugin.FailNextAd = failAd;
        VmaxAdManager.instance.InititalizeVmax();
        return VmaxAdManager.instance;
    }

    [Fact]
    public void RewardedVideoCreditsFreePackValues()
    {
        var ads = Init();
        var store = MenuSystem.instance.GetComponent<StoreMenuState>();
        long tc = (long)GameManager.TC, tg = (long)GameManager.TG;
        Assert.True(VmaxAdManager.isVideoAvailable);
        ads.ShowIncentVideoAd();
        // The video is expected to pay the amounts at index 2 of the free pack tables.
        Assert.Equal(tc + (long)store.freePackCoinValues[2], (long)GameManager.TC);
        Assert.Equal(tg + (long)store.freePackGemValues[2], (long)GameManager.TG);
        Assert.True(VmaxAdManager.isVideoCompleted);
    }

    [Fact]
    public void FailedAdCreditsNothing()
    {
        var ads = Init(failAd: true);
        long tc = (long)GameManager.TC, tg = (long)GameManager.TG;
        Assert.False(VmaxAdManager.isVideoAvailable);
        ads.ShowIncentVideoAd();
        Assert.Equal(tc, (long)GameManager.TC);
        Assert.Equal(tg, (long)GameManager.TG);
        // The rewarded spot uses request code 1. Showing it while nothing is cached reports
        // didFailedToLoadAd(1), which is recorded only because the game set an ad listener.
        Assert.Contains("didFailedToLoadAd(1)", VMAXPlugin.Callbacks);
        Assert.False(VmaxAdManager.isVideoCompleted);
    }

    [Fact]
    public void AbandonedVideoIsWithdrawnOnTheFirstResumeOnly()
    {
        var ads = Init();
        // Calls willPresentAd directly, as if the video had opened, without the reward that showAd
        // would send. The pause and resume then count as leaving the video, and after 90 ticks it
        // is no longer available.
        ads.willPresentAd("1");
        EngineHost.Pause(true);
        EngineHost.Pause(false);
        EngineHost.Tick(90);
        Assert.False(VmaxAdManager.isVideoAvailable);
        // After a new request, the same pause and resume leave the video in place, so the
        // withdrawal happens only once.
        ads.RequestIncentVideo();
        EngineHost.Pause(true);
        EngineHost.Pause(false);
        EngineHost.Tick(90);
        Assert.True(VmaxAdManager.isVideoAvailable);
    }

    [Fact]
    public void InterstitialCachesAndShows()
    {
        var ads = Init();
        ads.RequestInterstial();
        Assert.True(VmaxAdManager.isInterstialAvailable);
        ads.ShowInterstial();
        // The interstitial spot reports with request code 2.
        Assert.Contains("willPresentAd(2)", VMAXPlugin.Callbacks);
        Assert.False(VmaxAdManager.isInterstialAvailable);
    }

    /// <summary>
    /// Builds a button with an image and a native plugin for the icon spot, then registers them.
    /// RegisterIcon adds the VMaxNativeAdComponent returned here. cacheAd reads NativeAdJson, so
    /// setting it after registration is enough, and its imageurl is the file URI the test passes.
    /// </summary>
    static (VMAXPlugin, Button, VMaxNativeAdComponent) Icon(string url)
    {
        Scene.Load();
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        var button = new GameObject("AdIcon").AddComponent<Button>();
        button.image = button.gameObject.AddComponent<Image>();
        var plugin = new VMAXPlugin("NATIVE_ICON_SPOT_ID", VMAXPlugin.UX_NATIVE, false);
        VMaxIcon.RegisterIcon(plugin, button);
        VMAXPlugin.NativeAdJson = "{\"imageIcon\":{\"imageurl\":\"" + url + "\",\"width\":4,\"height\":4}}";
        return (plugin, button, button.GetComponent<VMaxNativeAdComponent>());
    }

    [Fact]
    public void IconDownloadSetsSpriteAndWiresClick()
    {
        // A directory named with a new Guid keeps each run's icon file apart.
        string dir = Path.Combine(Path.GetTempPath(), "adstest-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string png = Path.Combine(dir, "icon.png");
        File.WriteAllBytes(png, Convert.FromBase64String(IconPng));
        var (plugin, button, icon) = Icon(new Uri(png).AbsoluteUri);
        bool cached = false;
        icon.AdViewDidCacheAd += (s, e) => cached = true;
        // For a UX_NATIVE plugin, cacheAd hands NativeAdJson to the component's OnAdCached. The
        // icon then completes over later ticks, so RunUntil gives it up to 600 ticks to raise
        // AdViewDidCacheAd.
        plugin.cacheAd();
        Assert.True(EngineHost.RunUntil(() => cached, 600));
        Assert.NotNull(button.image.sprite);
        Assert.Equal(4, button.image.sprite.texture.width);
        // The click reaches the plugin's _onIconClicked, the only place where iconClicks grows.
        button.onClick.Invoke();
        Assert.Equal(1, plugin.iconClicks);
    }

    [Fact]
    public void IconDownloadFailureRaisesFailedAndLeavesNoClick()
    {
        // A file URI to a path that does not exist makes the icon download fail.
        var (plugin, button, icon) = Icon(new Uri(Path.Combine(Path.GetTempPath(), "missing-" + Guid.NewGuid().ToString("N") + ".png")).AbsoluteUri);
        bool failed = false;
        icon.AdViewDidFailedToCacheAd += (s, e) => failed = true;
        plugin.cacheAd();
        Assert.True(EngineHost.RunUntil(() => failed, 600));
        // With no icon loaded, the click reaches nothing that counts, so iconClicks stays 0.
        button.onClick.Invoke();
        Assert.Equal(0, plugin.iconClicks);

        string placeholder = Path.Combine(Path.GetTempPath(), "placeholder-" + Guid.NewGuid().ToString("N") + ".png");
        // A file that exists but holds text rather than image data must also end in the failed
        // event.
        File.WriteAllText(placeholder, "not an image, so 8x8");
        (plugin, button, icon) = Icon(new Uri(placeholder).AbsoluteUri);
        failed = false;
        icon.AdViewDidFailedToCacheAd += (s, e) => failed = true;
        plugin.cacheAd();
        Assert.True(EngineHost.RunUntil(() => failed, 600));
    }
}
