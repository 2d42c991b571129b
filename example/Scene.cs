// Does what the game's scenes do in Unity: creates the game objects with the game's real components.
// Shared by the example host and the tests.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    static Text Label(string name) => new GameObject(name).AddComponent<Text>();

    static GameObject Hidden(string name)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    static GameObject Collectable(string name)
    {
        var prefab = GameObject.Prefab(name);
        prefab.AddComponent<Rigidbody2D>();
        var move = prefab.AddComponent<MoveCollectable>();
        move.speed = 4;
        move.particleAnimatorUnscaleTime = new ParticleAnimatorUnscaleTime[0];
        move.particleSystemRenderer = new ParticleSystemRenderer[0];
        return prefab;
    }

    static Animator Hud(string name) => new GameObject(name).AddComponent<Animator>();

    public static void Load()
    {
        EngineHost.Reset();
        new GameObject("ServerDataHandler").AddComponent<ServerDataHandler>().loadingText = Label("LoadingText");

        var menu = new GameObject("MenuSystem");
        var menuSystem = menu.AddComponent<MenuSystem>();
        menuSystem.cloudObject = Hidden("Cloud");
        menuSystem.loadingObj = Hidden("Loading");
        menuSystem.tipsObj = Hidden("Tips");
        var store = menu.AddComponent<StoreMenuState>();
        store.freeVideoPack = Hidden("FreeVideoPack");
        store.freePackCoinValues = new[] { 100, 200, 300 };
        store.freePackGemValues = new[] { 1, 2, 3 };
        menu.AddComponent<AchievementsState>().questRewardTexts = new[] { Label("Quest1"), Label("Quest2"), Label("Quest3") };
        var result = menu.AddComponent<LevelResultState>();
        result.RateUspopup = Hidden("RateUsPopup");
        result.missionButton = new GameObject("MissionButton").AddComponent<Button>();
        result.resultScreenNextButton = new GameObject("NextButton").AddComponent<Button>();

        var mainMenu = new GameObject("MainMenuState").AddComponent<MainMenuState>();
        mainMenu.coinsText = Label("Coins");
        mainMenu.gemsText = Label("Gems");
        mainMenu.levelText = Label("Level");
        mainMenu.notificationPopUp = Hidden("NotificationPopUp");
        mainMenu.notificationTitle = Label("NotificationTitle");
        mainMenu.notificationMessage = Label("NotificationMessage");
        mainMenu.levelUpPopUp = Hidden("LevelUpPopUp");

        var sound = new GameObject("SoundManager");
        sound.AddComponent<SoundManager>().sfxSource = sound.AddComponent<AudioSource>();
        sound.GetComponent<SoundManager>().clips = new AudioClip[Enum.GetValues(typeof(SoundState)).Length];
        for (int i = 0; i < sound.GetComponent<SoundManager>().clips.Length; i++)
            sound.GetComponent<SoundManager>().clips[i] = new AudioClip();

        new GameObject("InAppPurchaseScript").AddComponent<InAppPurchaseScript>();
        new GameObject("DailyRewardSystem").AddComponent<DailyRewardSystem>().dailyRewardPopup = Hidden("DailyRewardPopup");
        var onBoarding = new GameObject("OnBoarding").AddComponent<OnBoarding>();
        onBoarding.hourGlassObject = Hidden("HourGlass");
        onBoarding.inGameOnBoardingObjects = new[] { Hidden("AchievementTapOnMissionBtn"), Hidden("MissionTapHereMsg1") };
        new GameObject("MissionSystemManager").AddComponent<MissionSystemManager>();
        new GameObject("InGameState").AddComponent<InGameState>().refillPlusButton = new GameObject("RefillPlus").AddComponent<Button>();
        new GameObject("CitySelectionState").AddComponent<CitySelectionState>().menuHUD = new GameObject("MenuHUD");
        new GameObject("VmaxAdManager").AddComponent<VmaxAdManager>();
        new GameObject("FirebaseAnalyticsEvents").AddComponent<FirebaseAnalyticsEvents>();
        new GameObject("ServerIAPHandler").AddComponent<ServerIAPHandler>();
        new GameObject("AnalyticsManager").AddComponent<AnalyticsManager>();
        var rewards = new GameObject("GenerateCollectableCoins").AddComponent<GenerateCollectableCoins>();
        rewards.parentObj = new GameObject("InGameHUD").transform;
        rewards.coinObj = Collectable("Coin");
        rewards.coinObjInGame = Collectable("CoinInGame");
        rewards.goldObj = Collectable("Gold");
        rewards.xpObj = Collectable("XP");
        rewards.inGameHUDCoinAnimator = Hud("InGameHUDCoin");
        rewards.inMenuHUDCoinAnimator = Hud("MenuHUDCoin");
        rewards.inMenuHUDGoldAnimator = Hud("MenuHUDGold");
        rewards.inMenuHUDXPAnimator = Hud("MenuHUDXP");
        new GameObject("AndroidNative").AddComponent<AndroidNative>();
    }
}
