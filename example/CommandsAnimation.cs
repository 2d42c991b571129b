// Commands for the special item shelf, save data and reset, and animation event jobs.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

static partial class Program
{
    // Each city's special item stock and unlock flag in Global, by cityID.
    static readonly string[][] ShelfStock = {
        new[] { "SI_2_Count", "IsSpecialItem_2_Unlocked" }, new[] { "ChocolateTruffleCount", "ChocolateTruffleUnlocked" },
        new[] { "ChurrosCount", "ChurrosUnlocked" }, new[] { "DonutCount", "DonutUnlocked" }, new[] { "CookiesCount", "CookiesUnlocked" },
        new[] { "AsianPuddingCount", "AsianPuddingUnlocked" }, new[] { "BBQKeyLimePieCount", "BBQKeyLimePieUnlock" },
        new[] { "BreakfastDanishPastryCount", "BreakfastDanishPastryUnlock" }, new[] { "CupCakeCount", "CupCakeUnlocked" },
        new[] { "CakePopCount", "CakePopUnlock" }, new[] { "BubbleTeaFortuneCookiesCount", "BubbleTeaFortuneCookiesUnlock" },
        new[] { "FishAndChipsCherryTratCount", "FishAndChipsCherryTratUnlock" }, new[] { "AlpineBlackForestCakeCount", "AlpineBlackForestCakeUnlocked" },
        new[] { "TapasTresLechesCakeCount", "IsTapasTresLechesCakeUnlock" }, new[] { "TessaractChurrosCount", "TessaractChurrosUnlocked" } };

    /// <summary>
    /// The shelf built by the last shelf-fill. It is null until then and tests false once
    /// destroyed, which is what the guards here rely on.
    /// </summary>
    static SpecialItem2 shelf;
    /// <summary>
    /// The AnimationEvents object built by the last anim command; it is replaced on each run.
    /// </summary>
    static AnimationEvents animated;

    /// <summary>
    /// Reads the current city's stock field by name through reflection. For example, cityID 3 reads
    /// Global.DonutCount. A cityID outside 0-14 throws on the table index.
    /// </summary>
    static int Stock() => (int)typeof(Global).GetField(ShelfStock[Global.cityID][0]).GetValue(null);

    static void NoBalanceFor(int city) =>
        Console.WriteLine($"  the loaded balance has upgrade data for {UpgradeManager.productUpgradePerCity.Length} cities; load one with city {city} (config-write FILE)");

    static string OnOff(bool on) => on ? "on" : "off";

    static void PrintShelf()
    {
        // The refill item is read by reflection from a sibling KitchenManager under the shelf's
        // parent. When that object is absent, refill is null and its part of the line is left out.
        var kitchen = shelf.transform.parent.Find("KitchenManager")?.GetComponent<MonoBehaviour>();
        var refill = (GameObject)kitchen?.GetType().GetField("refillSpecialItem").GetValue(kitchen);
        var platform = GameObject.Find("Platform")?.GetComponent<BoxCollider>();
        // The refill and platform parts are appended only when those objects were found, because
        // Unity objects convert to false when missing.
        Console.WriteLine($"  city {Global.cityID} stock: {Stock()}; shelf collider {OnOff(shelf.GetComponent<BoxCollider>().enabled)}; refill plus button {OnOff(InGameState.instance.refillPlusButton.interactable)}"
            + (refill ? $"; kitchen refill item {OnOff(refill.activeSelf)}" : "") + (platform ? $"; platform collider {OnOff(platform.enabled)}" : ""));
        // Each child of the shelf is one slot, and shadowObj is indexed by the same slot number,
        // so it needs at least as many entries as there are children.
        for (int slot = 0; slot < shelf.transform.childCount; slot++)
        {
            Transform piece = shelf.transform.GetChild(slot);
            var details = piece.GetComponent<ProductDetails>();
            Console.WriteLine($"  {piece.name}: {(piece.gameObject.activeSelf ? $"shown, id {details.ID} price {details.price} XP {details.XP}" : "hidden")}; sprite {piece.GetComponent<SpriteRenderer>().sprite?.name ?? "-"}; shadow {OnOff(shelf.shadowObj[slot].activeSelf)}");
        }
    }

    /// <summary>
    /// Lists every public field of the record that holds an array, with its length, for example
    /// "city 15". A null record prints "null", and a record with no array fields prints "no
    /// arrays".
    /// </summary>
    static string Sizes(object record) => record == null ? "null" : string.Join(", ", record.GetType().GetFields()
        .Where(f => f.GetValue(record) is Array).Select(f => $"{f.Name} {((Array)f.GetValue(record)).Length}").DefaultIfEmpty("no arrays"));

    /// <summary>
    /// Takes a snapshot of screen, sound and popup state as strings. The anim command compares two
    /// snapshots key by key, so each entry must be a string that changes whenever its state
    /// changes.
    /// </summary>
    static Dictionary<string, string> AnimState(AnimationEvents events)
    {
        var result = MenuSystem.instance.GetComponent<LevelResultState>();
        var hud = CitySelectionState.instance.menuHUD;
        return new Dictionary<string, string>
        {
            ["screen"] = MenuSystem.instance.stateObjects.FirstOrDefault(o => o.activeSelf)?.name ?? "-",
            ["back disabled"] = MenuSystem.isBackDisabled.ToString(),
            ["cloud (canvas)"] = $"{OnOff(MenuSystem.instance.cloudObject.activeSelf)} ({OnOff(MenuSystem.instance.cloudObject.transform.parent.gameObject.activeSelf)})",
            ["loading / tips"] = $"{OnOff(MenuSystem.instance.loadingObj.activeSelf)} / {OnOff(MenuSystem.instance.tipsObj.activeSelf)}",
            ["menu HUD (canvas)"] = $"{OnOff(hud.activeSelf)} ({OnOff(hud.transform.parent.gameObject.activeSelf)})",
            ["hour glass"] = OnOff(OnBoarding.instance.hourGlassObject.activeSelf),
            ["onboarding shown"] = string.Join(",", OnBoarding.instance.inGameOnBoardingObjects.Where(o => o.activeSelf).Select(o => o.name)),
            ["HUD sounds played"] = SoundManager.instance.sfxSource.PlayCount.ToString(),
            ["star sounds played"] = string.Join(",", events.stars.Select(s => s.GetComponent<AudioSource>().PlayCount)),
            ["cloud sounds played"] = events.soundManagerForSplashObj.sfxSource.PlayCount.ToString(),
            ["quest animation over"] = Global.dailyQuestAnimationOver.ToString(),
            ["level-up popup"] = OnOff(MainMenuState.instance.levelUpPopUp.activeSelf),
            ["next / mission button"] = $"{OnOff(result.resultScreenNextButton.enabled)} / {OnOff(result.missionButton.interactable)}",
            ["gems30 / tool tip animator"] = $"{OnOff(events.levelselection.gems30.activeSelf)} / {OnOff(events.levelselection.spaceStreetToolTip.transform.GetChild(0).GetComponent<Animator>().enabled)}",
            ["last analytics event"] = AnalyticsManager.instance.eventFired ?? "-",
            ["scene"] = SceneManager.GetActiveScene().name,
        };
    }

    static void RegisterAnimation()
    {
        // a[0] is the city index and a[1] is the stock count.
        Add("shelf-fill", "shelf-fill CITY COUNT: load city 0-14 with COUNT special items in stock; the shelf wakes and fills", a =>
        {
            EngineHost.Tick(1);
            // The whole parent of the previous shelf is destroyed, so only one shelf set exists at
            // a time.
            if (shelf) UnityEngine.Object.Destroy(shelf.transform.parent.gameObject);
            Global.cityID = int.Parse(a[0]);
            // Global.cityID has already been set when this check returns, so a refused city still
            // stays selected.
            if (Global.cityID >= UpgradeManager.productUpgradePerCity.Length)
            {
                NoBalanceFor(Global.cityID);
                return;
            }
            // The stock and unlock field names come from the ShelfStock row for this city. The
            // unlock field receives the int 1.
            typeof(Global).GetField(ShelfStock[Global.cityID][0]).SetValue(null, int.Parse(a[1]));
            typeof(Global).GetField(ShelfStock[Global.cityID][1]).SetValue(null, 1);
            shelf = Scene.Shelf(Global.cityID);
            EngineHost.Tick(1);
            PrintShelf();
        });
        Add("shelf-deliver", "deliver the next special item from the shelf (ResetAfterRightDelivery)", a =>
        {
            if (!shelf) { Console.WriteLine("  no shelf; run shelf-fill first"); return; }
            // The first shown piece becomes the one being delivered; it is null when every piece
            // is hidden.
            shelf.selectedPeace = shelf.transform.Cast<Transform>().FirstOrDefault(p => p.gameObject.activeSelf);
            int before = Stock();
            shelf.ResetAfterRightDelivery();
            // Stock is compared before and after, so an unchanged count prints "nothing
            // delivered".
            Console.WriteLine(before == Stock() ? "  nothing delivered" : $"  delivered: stock {before} -> {Stock()}");
            PrintShelf();
        });
        Add("save-define", "size every save array from the loaded tables (GameData.DefineSize)", a =>
        {
            EngineHost.Tick(1);
            var data = GameData.instance;
            data.DefineSize();
            // One line is printed for each city save object that DefineSize allocated.
            for (int i = 0; i < data.allGameData.city.Length; i++) Console.WriteLine($"  city {i}: {Sizes(data.allGameData.city[i])}");
            Console.WriteLine($"  allGameData: {Sizes(data.allGameData)}");
            Console.WriteLine($"  pBGameData: {Sizes(data.pBGameData)}; isAllGameDataInit {GameData.isAllGameDataInit}");
        });
        Add("save-city", "save-city CITY: make one city's save object (GameData.InitializeCity)", a =>
        {
            EngineHost.Tick(1);
            int city = int.Parse(a[0]);
            if (city >= UpgradeManager.exteriorUpgradePerCity.Length && city < Global.totalCities)
            {
                NoBalanceFor(city);
                return;
            }
            GameData.instance.InitializeCity(city);
            Console.WriteLine($"  city: {Sizes(GameData.instance.city)}");
            Console.WriteLine($"  saveCityAfterBubbleTeaForPB: {Sizes(GameData.instance.saveCityAfterBubbleTeaForPB)}");
        });
        Add("save-reset", "save-reset OPTION: confirm the reset pop-up with sync option 1 (sync) or 2 (go on without)", a =>
        {
            // These lines set up the state as if a reset had just finished and the pop-up was open
            // with the chosen option. The cloud save calls are cleared so that only those made by
            // OnClickConfirm are printed.
            GooglePlayServices.isResetDone = true;
            GoogleCloudSave.instance.resetSyncPopUp.SetActive(true);
            GoogleCloudSave.instance.syncOptionChosen = int.Parse(a[0]);
            GoogleCloudSave.Calls.Clear();
            // isLoadCalled and the scene name are captured before confirming, so the output shows
            // each one's change.
            bool loadCalled = GooglePlayServices.isLoadCalled;
            string scene = SceneManager.GetActiveScene().name;
            GameData.instance.OnClickConfirm();
            // The "on" and "True" before values are fixed text because the lines above always set
            // them.
            Console.WriteLine($"  pop-up on -> {OnOff(GoogleCloudSave.instance.resetSyncPopUp.activeSelf)}; isResetDone True -> {GooglePlayServices.isResetDone}; isLoadCalled {loadCalled} -> {GooglePlayServices.isLoadCalled}");
            Console.WriteLine($"  cloud save calls: [{string.Join(", ", GoogleCloudSave.Calls)}]; scene {scene} -> {SceneManager.GetActiveScene().name}");
        });
        Add("anim", "anim EVENT [STARS]: run an animation event on an object holding STARS stars (default 3); no EVENT lists them", a =>
        {
            // A fresh object with the requested star count (default 3) is built each run, so state
            // from a previous event does not carry over.
            if (animated) UnityEngine.Object.Destroy(animated.gameObject);
            var events = animated = Scene.Animated(a.Length > 1 ? int.Parse(a[1]) : 3);
            // Only a public method with no parameters is found. An empty or unknown name gives
            // null and falls through to the list of events.
            var handler = typeof(AnimationEvents).GetMethod(a.Length > 0 ? a[0] : "", Type.EmptyTypes);
            if (handler == null)
            {
                // Lists only methods declared in AnimationEvents itself, not inherited ones such
                // as those of MonoBehaviour.
                Console.WriteLine("  events: " + string.Join(" ", typeof(AnimationEvents).GetMethods().Where(m => m.DeclaringType == typeof(AnimationEvents)).Select(m => m.Name)));
                return;
            }
            EngineHost.Tick(1);
            var before = AnimState(events);
            ((Action)Delegate.CreateDelegate(typeof(Action), events, handler))();
            var after = AnimState(events);
            // Only entries whose text changed are printed, for example "hour glass: off -> on".
            var changed = after.Where(kv => before[kv.Key] != kv.Value).Select(kv => $"  {kv.Key}: {before[kv.Key]} -> {kv.Value}").ToList();
            Console.WriteLine(changed.Count == 0 ? "  nothing changed" : string.Join("\n", changed));
        });
    }
}
