// Game balance and ad config load through ConfigResponse, AdConfigResponse and ServerDataHandler.
using System.IO;
using AdAssemblyCSharp;
using AssemblyCSharp;
using ConfigCSharp;
using UnityEngine;
using Xunit;

public class ConfigTests
{
    /// <summary>
    /// Saved files live under Application.persistentDataPath.
    /// </summary>
    static string Saved(string name) => Path.Combine(Application.persistentDataPath, name);

    /// <summary>
    /// Deletes both saved config files and resets the progress statics, so each test starts without
    /// saved data and reads only its own counters.
    /// </summary>
    static void Init()
    {
        Scene.Load();
        File.Delete(Saved(ConfigResponse.SaveFile));
        File.Delete(Saved("ServerDataForAd.txt"));
        ServerDataHandler.reachedCounter = "";
        ServerDataHandler.progressCounter = 0;
    }

    /// <summary>
    /// Holds two cities of upgrades, and the second has three appliances. missionData holds three
    /// sets, and the second set is empty.
    /// </summary>
    const string Balance = "{\"upgradeData\":[{\"appliances\":[1,2],\"ingredients\":[3],\"interiors\":[0,0,0],\"products\":[{\"price\":[10,20],\"upgradeLevel\":1}]},{\"appliances\":[4,5,6],\"ingredients\":[],\"interiors\":[0],\"products\":[]}],"
        + "\"dailyRewardData\":[100,200],\"iapData\":[{\"pack\":\"gempack2\",\"coins\":0,\"gems\":25}],\"productData\":{\"donutXP\":7},"
        + "\"ingredientData\":{\"bun\":12},\"achievementData\":[{\"id\":\"a1\",\"title\":\"First\",\"xp\":30,\"coins\":300}],"
        + "\"missionData\":[[{\"id\":\"m1\",\"title\":\"Serve\",\"xp\":10,\"coins\":50}],[],[{\"id\":\"m3\",\"title\":\"Tips\",\"xp\":20,\"coins\":80}]],"
        + "\"fryingPanData\":{\"hotdog\":6.5},\"refillCostData\":4}";

    [Fact]
    public void BalanceJsonIsSavedEncryptedAndParsedIntoTheManagers()
    {
        Init();
        new ConfigResponse().WriteDataIntoText(Balance);
        // The saved file does not contain the plain key name, so the JSON is not stored as
        // written.
        Assert.DoesNotContain("upgradeData", File.ReadAllText(Saved(ConfigResponse.SaveFile)));
        // reachedCounter and progressCounter record how far loading got, and these are their
        // values after a complete parse.
        Assert.EndsWith("900 27 ", ServerDataHandler.reachedCounter);
        Assert.Equal(0.1f, ServerDataHandler.progressCounter);
        Assert.Equal(new[] { 1, 2 }, UpgradeManager.applianceUpgradeLevel);
        // The new-city appliance table is as wide as the longest appliance list, 3. Entry [1, 2]
        // is the second city's third appliance, 6.
        Assert.Equal(3, UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1));
        Assert.Equal(6, UpgradeManager.newCitiesApplianceUpgradeLevel[1, 2]);
        // price[1] of the first city's first product is 20.
        Assert.Equal(20, UpgradeManager.productUpgradePerCity[0].productUpgrade[0].price[1]);
        Assert.Equal(new[] { 100, 200 }, DailyRewardSystem.dailyRewardCoins);
        Assert.Equal(25, InAppPurchaseScript.packGems[PackRequested.gempack2]);
        Assert.Equal(7, Products.donutXP);
        Assert.Equal(12, Ingredients.ingredientPrice["bun"]);
        Assert.Equal(300, CustomAchievementsManager.customAchievements[0].coins);
        Assert.Equal("m3", MissionSystemManager.miss3IDs[0]);
        Assert.Equal(80, MissionSystemManager.missionSet3[0].coins);
        // The empty second mission set gives an empty id array, not null.
        Assert.Empty(MissionSystemManager.miss2IDs);
        Assert.Equal(6.5f, FryingPanDetails.dishBurnTime["hotdog"]);
        Assert.Equal(4, PlayerExperience.refillCost);
    }

    [Fact]
    public void BrokenJsonEndsTheCounterWithExec()
    {
        Init();
        new ConfigResponse().WriteDataIntoText("{\"upgradeData\":[");
        // Truncated JSON stops the parse, so the counter ends with EXEC and the progress stays 0.
        Assert.EndsWith("EXEC ", ServerDataHandler.reachedCounter);
        Assert.Equal(0f, ServerDataHandler.progressCounter);
    }

    [Fact]
    public void ExceptionFallsBackToTheBundledData()
    {
        Init();
        // When the download fails, the bundled data is parsed instead. It gives the same counter
        // ending as a full parse and three cities of product upgrades, against the two in Balance.
        new ConfigResponse().OnException(new IOException("offline"));
        Assert.EndsWith("900 27 ", ServerDataHandler.reachedCounter);
        Assert.Equal(3, UpgradeManager.productUpgradePerCity.Length);
    }

    [Fact]
    public void AdConfigIsCopiedFromTheBundleWhenMissingAndRoundTrips()
    {
        Init();
        // The ad config starts missing, and OnException copies the bundled one into
        // ServerDataForAd.txt.
        Assert.False(ServerDataHandler.instance.IsFileExists("ServerDataForAd"));
        new AdConfigResponse().OnException(new IOException("offline"));
        Assert.Contains("videoAdLimitNo", File.ReadAllText(Saved("ServerDataForAd.txt")));
        new AdConfigResponse().WriteAdDataIntoText("{\"videoAdLimitNo\": 3}");
        // Ad data from the server is saved as given, with Trim ignoring surrounding whitespace.
        Assert.Equal("{\"videoAdLimitNo\": 3}", File.ReadAllText(Saved("ServerDataForAd.txt")).Trim());
    }

    [Fact]
    public void AdConfigDocIdFollowsTheCountry()
    {
        // The doc id follows the device country: pk and us give different ids, each read by a
        // Constant made after the country is set.
        AndroidDevice.CountryCode = "pk";
        string southAsia = new Constant().adConfigDocId;
        AndroidDevice.CountryCode = "us";
        Assert.NotEqual(southAsia, new Constant().adConfigDocId);
    }
}
