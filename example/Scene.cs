// Does what the game's scenes do in Unity: creates the game objects with the game's real components.
// Shared by the example host and the tests.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    static Text Label(string name) => new GameObject(name).AddComponent<Text>();

    /// <summary>
    /// Created inactive, so under Unity's rules its components do not wake until it is activated.
    /// </summary>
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
        // Set to empty arrays rather than left unset.
        move.particleAnimatorUnscaleTime = new ParticleAnimatorUnscaleTime[0];
        move.particleSystemRenderer = new ParticleSystemRenderer[0];
        return prefab;
    }

    static Animator Hud(string name) => new GameObject(name).AddComponent<Animator>();

    /// <summary>
    /// When active is false, the child is made through Hidden, so it starts inactive.
    /// </summary>
    static GameObject Child(Transform parent, string name, bool active = true)
    {
        var go = active ? new GameObject(name) : Hidden(name);
        go.transform.SetParent(parent);
        return go;
    }

    /// <summary>
    /// Indexed by city ID, with 15 entries matching Global.totalCities. A null entry means that
    /// city gets no kitchen manager, and a city of 15 or more throws IndexOutOfRangeException in
    /// Shelf.
    /// </summary>
    static readonly Type[] Kitchens = { null, null, null, null, typeof(SandwichKitchenManager), null, typeof(BBQKitchenManager),
        typeof(BreakfastKitchenManager), typeof(WaffleKitchenManager), typeof(IcecreamKitchenManager), typeof(BubbleTeaKitchenManager),
        typeof(FishAndChipsKitchenManager), typeof(AlpineKitchenManager), typeof(TapasKitchenManager), null };

    /// The city scene (under one root): its kitchen manager and special-item shelf, with one piece, sprite and shadow a
    /// slot and one sprite set an upgrade level. Awake runs as the scene loads; Start (Fill) on the next tick.
    public static SpecialItem2 Shelf(int city, int pieces = 5)
    {
        // The city ID is set before any object is built, so Global.cityID already names this city
        // while the scene is being made.
        Global.cityID = city;
        var root = new GameObject("City" + city).transform;
        // Only city 3 gets a Platform child, with a BoxCollider that starts disabled.
        if (city == 3) Child(root, "Platform").AddComponent<BoxCollider>().enabled = false;
        if (Kitchens[city] != null)
        {
            // The kitchen starts inactive, so under Unity's rules its manager does not wake until
            // SetActive(true) below. By then its refillSpecialItem (and the BBQ dustbin) are
            // already set.
            var kitchen = Child(root, "KitchenManager", false);
            var manager = kitchen.AddComponent(Kitchens[city]);
            // The field is found by name through reflection. Each kitchen type in Kitchens must
            // declare a public field named refillSpecialItem; otherwise GetField returns null and
            // this line throws.
            Kitchens[city].GetField("refillSpecialItem").SetValue(manager, Child(kitchen.transform, "RefillSpecialItem"));
            // Only the BBQ kitchen gets a dustbin collider. It starts disabled, and
            // BBQKitchenManager.EnableDustBinCollider turns it on.
            if (manager is BBQKitchenManager bbq) (bbq.dustBinCollider = kitchen.AddComponent<BoxCollider>()).enabled = false;
            kitchen.SetActive(true);
        }
        // The shelf stays inactive until every field of SpecialItem2 is filled, so it wakes with
        // complete arrays.
        var shelf = Child(root, "SpecialItem2", false);
        var item = shelf.AddComponent<SpecialItem2>();
        shelf.AddComponent<BoxCollider>().enabled = false;
        item.specialItem2UpgradeSprites = shelf.AddComponent<SpecialItem2UpgradeSprites>();
        // There are four upgrade levels, each holding one sprite per piece. With pieces = 5 that
        // makes 20 sprites, named level0-0 up to level3-4.
        item.specialItem2UpgradeSprites.specialItem2Upgrade = new SpecialItem2UpgradeSprites.UpgradeSprites[4];
        for (int level = 0; level < 4; level++)
        {
            var set = item.specialItem2UpgradeSprites.specialItem2Upgrade[level] = new SpecialItem2UpgradeSprites.UpgradeSprites { sprites = new Sprite[pieces] };
            for (int i = 0; i < pieces; i++) set.sprites[i] = new Sprite { name = $"level{level}-{i}" };
        }
        item.specialItem2SpriteRenderer = new SpriteRenderer[pieces];
        item.shadowObj = new GameObject[pieces];
        for (int i = 0; i < pieces; i++)
        {
            // Piece i and its renderer share index i with sprite i of each level. Pieces stay
            // inactive after the shelf is activated. Shadows hang under the root, not the shelf,
            // and start active.
            var piece = Child(shelf.transform, "Piece" + i, false);
            piece.AddComponent<ProductDetails>();
            item.specialItem2SpriteRenderer[i] = piece.AddComponent<SpriteRenderer>();
            item.shadowObj[i] = Child(root, "Shadow" + i);
        }
        shelf.SetActive(true);
        return item;
    }

    /// An animated object with its animation event handlers: the result screen's stars (each with its sound), the
    /// splash cloud sound and the level selection's gem badge and tool tip.
    public static AnimationEvents Animated(int stars)
    {
        var events = new GameObject("Animated").AddComponent<AnimationEvents>();
        events.stars = new GameObject[stars];
        // Star objects are named Star1 to StarN, each with its own AudioSource. Passing 0 gives an
        // empty array.
        for (int i = 0; i < stars; i++) (events.stars[i] = Child(events.transform, "Star" + (i + 1))).AddComponent<AudioSource>();
        var splash = Child(events.transform, "SoundManagerForSplash").AddComponent<SoundManagerForSplash>();
        // The splash sound plays through an AudioSource on the same object as
        // SoundManagerForSplash.
        splash.sfxSource = splash.gameObject.AddComponent<AudioSource>();
        events.soundManagerForSplashObj = splash;
        events.cloudWoosh = new AudioClip();
        events.levelselection = Child(events.transform, "LevelSelection").AddComponent<LevelSelection>();
        events.levelselection.gems30 = Child(events.transform, "Gems30");
        events.levelselection.spaceStreetToolTip = Child(events.transform, "SpaceStreetToolTip");
        Child(events.levelselection.spaceStreetToolTip.transform, "ToolTipArrow").AddComponent<Animator>();
        return events;
    }

    /// <summary>
    /// Program.Main calls this once, before it reads any command. Each system gets its own object
    /// carrying the component and the fields that component uses.
    /// </summary>
    public static void Load()
    {
        EngineHost.Reset();
        new GameObject("ServerDataHandler").AddComponent<ServerDataHandler>().loadingText = Label("LoadingText");

        var menu = new GameObject("MenuSystem");
        var menuSystem = menu.AddComponent<MenuSystem>();
        menuSystem.cloudObject = Hidden("Cloud");
        menuSystem.loadingObj = Hidden("Loading");
        menuSystem.tipsObj = Hidden("Tips");
        // Adds one hidden object per StateID name, each named after that name.
        menuSystem.stateObjects = Enum.GetNames(typeof(StateID)).Select(Hidden).ToArray();
        var store = menu.AddComponent<StoreMenuState>();
        store.freeVideoPack = Hidden("FreeVideoPack");
        // The three free packs pay 100, 200 and 300 coins, and 1, 2 and 3 gems.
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
        // The clips array holds one fresh AudioClip per SoundState value.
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
        var gameData = new GameObject("GameData").AddComponent<GameData>();
        // Both data objects start empty, so the array fields of AllGameData are still null here.
        gameData.allGameData = new AllGameData();
        gameData.pBGameData = new PBGameData();
        new GameObject("GoogleCloudSave").AddComponent<GoogleCloudSave>().resetSyncPopUp = Hidden("ResetSyncPopUp");
        menuSystem.cloudObject.transform.SetParent(new GameObject("CloudCanvas").transform);
        // CitySelectionState.instance is set in Awake, and that runs when the component is added
        // to the active object above. That line must stay before this one, or instance is null
        // here.
        CitySelectionState.instance.menuHUD.transform.SetParent(Hidden("MenuHUDCanvas").transform);
    }
}
