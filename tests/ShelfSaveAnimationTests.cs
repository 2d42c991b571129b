// Special item shelf (SpecialItem2), save data and reset (GameData) and animation events (AnimationEvents).
using System.Linq;
using ConfigCSharp;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ShelfSaveAnimationTests
{
    /// <summary>
    /// JSON for one city with four products, each priced 10, 20 and 30, at the given upgrade level.
    /// </summary>
    static string City(int upgradeLevel) => "{\"appliances\":[0],\"ingredients\":[0],\"interiors\":[0],\"products\":["
        + string.Join(",", Enumerable.Repeat("{\"price\":[10,20,30],\"upgradeLevel\":" + upgradeLevel + "}", 4)) + "]}";

    [Fact]
    public void ShelfFillsThenDeliversDownToZeroStock()
    {
        Scene.Load();
        EngineHost.Tick(1);
        // Eight cities at level 0 come first and a ninth at level 1. The shelf for city 8 uses the
        // ninth, so its price is price[1] = 20 and its XP is waffletCupCakeXP = 9.
        new ConfigResponse().WriteDataIntoText("{\"upgradeData\":[" + string.Join(",", Enumerable.Repeat(City(0), 8)) + "," + City(1)
            + "],\"productData\":{\"waffletCupCakeXP\":9}}");
        Global.CupCakeUnlocked = 1;
        // Two cupcakes in stock show the last two of the five pieces, 3 and 4, with their shadows,
        // and keep the collider on. The refill button stays hidden while stock remains.
        Global.CupCakeCount = 2;
        var shelf = Scene.Shelf(8);
        EngineHost.Tick(1);
        Transform piece(int i) => shelf.transform.GetChild(i);
        Assert.Equal("level1-0", shelf.specialItem2SpriteRenderer[0].sprite.name);
        Assert.Equal(new[] { false, false, false, true, true }, Enumerable.Range(0, 5).Select(i => piece(i).gameObject.activeSelf));
        Assert.Equal((371, 20, 9), (piece(3).GetComponent<ProductDetails>().ID, piece(3).GetComponent<ProductDetails>().price, piece(3).GetComponent<ProductDetails>().XP));
        Assert.True(shelf.shadowObj[3].activeSelf && shelf.GetComponent<BoxCollider>().enabled);
        Assert.False(WaffleKitchenManager.instance.refillSpecialItem.activeSelf);

        // Delivering piece 3 lowers the count to 1 and hides that piece and its shadow, while
        // piece 4 and the collider stay.
        shelf.selectedPeace = piece(3);
        shelf.ResetAfterRightDelivery();
        Assert.Equal(1, Global.CupCakeCount);
        Assert.False(piece(3).gameObject.activeSelf || shelf.shadowObj[3].activeSelf);
        Assert.True(piece(4).gameObject.activeSelf && shelf.GetComponent<BoxCollider>().enabled);
        shelf.selectedPeace = piece(4);
        shelf.ResetAfterRightDelivery();
        Assert.Equal(0, Global.CupCakeCount);
        Assert.False(shelf.GetComponent<BoxCollider>().enabled);

        // Another delivery at zero stock leaves the count at 0 rather than going negative.
        shelf.ResetAfterRightDelivery();
        Assert.Equal(0, Global.CupCakeCount);
    }

    [Fact]
    public void DefineSizeAndInitializeCitySizeTheSaveFromTheTables()
    {
        Scene.Load();
        // Loads the offline data first, because DefineSize sizes the save from the upgrade and
        // mission tables.
        ServerDataHandler.instance.CallLoadOfflineGameData();
        var data = GameData.instance;
        data.DefineSize();
        Assert.True(GameData.isAllGameDataInit);
        // The city array has one slot per city. City 0 gets appliances and city 2 gets missions
        // from the tables, while city 3 exists without appliances and city 4 is null.
        Assert.Equal(Global.totalCities, data.allGameData.city.Length);
        Assert.Equal(UpgradeManager.applianceUpgradeLevel.Length, data.allGameData.city[0].appliances.Length);
        Assert.Equal(MissionSystemManager.miss3IDs.Length, data.allGameData.city[2].cityMissions.Length);
        Assert.Null(data.allGameData.city[3].appliances);
        Assert.Null(data.allGameData.city[4]);
        // There are 24 challenge timer flags, and citiesUnlocked has one entry per city.
        Assert.Equal(24, data.pBGameData.isChallangeTimerEnd.Length);
        Assert.Equal(Global.totalCities, data.pBGameData.citiesUnlocked.Length);

        // InitializeCity(1) sizes the current city from the new-city appliance table and city 1's
        // interior upgrades. It leaves the bubble tea save without appliances.
        data.InitializeCity(1);
        Assert.Equal(UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1), data.city.appliances.Length);
        Assert.Equal(UpgradeManager.exteriorUpgradePerCity[1].interiorUpgrade.Length, data.city.interiorUpgrade.Length);
        Assert.Null(data.saveCityAfterBubbleTeaForPB.appliances);
    }

    [Fact]
    public void ConfirmSyncsWithOptionOneAndLoadsOnWithOptionTwo()
    {
        Scene.Load();
        var cloud = GoogleCloudSave.instance;
        // Both options close the reset pop-up and clear isResetDone. Option 1 syncs and goes to
        // Splash, while option 2 sets isLoadCalled and goes to MainMenu.
        foreach (int option in new[] { 1, 2 })
        {
            GoogleCloudSave.Calls.Clear();
            GooglePlayServices.isResetDone = true;
            GooglePlayServices.isLoadCalled = false;
            cloud.resetSyncPopUp.SetActive(true);
            cloud.syncOptionChosen = option;
            GameData.instance.OnClickConfirm();
            Assert.False(GooglePlayServices.isResetDone || cloud.resetSyncPopUp.activeSelf);
            Assert.Equal(option == 1, GoogleCloudSave.Calls.Contains("SyncData"));
            Assert.Equal(option == 2, GooglePlayServices.isLoadCalled);
            Assert.Equal(option == 1 ? "Splash" : "MainMenu", SceneManager.GetActiveScene().name);
        }
    }

    [Fact]
    public void ResultAnimationEndShowsTheHudUnlessRateUsIsOpenInTheFirstCity()
    {
        Scene.Load();
        var events = Scene.Animated(3);
        var hud = CitySelectionState.instance.menuHUD;
        hud.SetActive(false);
        // In the first city with the rate-us pop-up open, the end of the result animation
        // re-enables back but keeps the HUD hidden. Once the pop-up is closed, the same event
        // shows the HUD.
        Global.cityID = 0;
        MenuSystem.isBackDisabled = true;
        MenuSystem.instance.GetComponent<LevelResultState>().RateUspopup.SetActive(true);
        events.LevelResultAnimationEnd();
        Assert.False(MenuSystem.isBackDisabled || hud.activeSelf);
        MenuSystem.instance.GetComponent<LevelResultState>().RateUspopup.SetActive(false);
        events.LevelResultAnimationEnd();
        Assert.True(hud.activeInHierarchy);
    }

    [Fact]
    public void StarSoundsPlayOnlyTheStarsTheObjectHolds()
    {
        Scene.Load();
        // An object with one star ignores the calls for stars 2 and 3. With three stars, each call
        // plays only its own star's AudioSource.
        var one = Scene.Animated(1);
        one.PlaySoundStar1();
        one.PlaySoundStar2();
        one.PlaySoundStar3();
        Assert.Equal(1, one.stars[0].GetComponent<AudioSource>().PlayCount);
        var three = Scene.Animated(3);
        three.PlaySoundStar3();
        Assert.Equal(new[] { 0, 0, 1 }, three.stars.Select(s => s.GetComponent<AudioSource>().PlayCount));
    }
}
