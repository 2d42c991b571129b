// Commands for the game balance and ad config load jobs.
using System;
using System.IO;
using AdAssemblyCSharp;
using AssemblyCSharp;
using ConfigCSharp;
using UnityEngine;

static partial class Program
{
    /// <summary>
    /// reachedCounter is printed and then emptied, so the next print shows only new progress. The
    /// rest is skipped while no balance is loaded, and city 0 and product 0 must exist once one is.
    /// </summary>
    static void PrintConfig()
    {
        Console.WriteLine($"  reachedCounter: {ServerDataHandler.reachedCounter}");
        ServerDataHandler.reachedCounter = "";
        if (UpgradeManager.productUpgradePerCity == null) return;
        Console.WriteLine($"  cities: {UpgradeManager.productUpgradePerCity.Length}, city 0 appliances: {UpgradeManager.applianceUpgradeLevel.Length}, product 0 prices: {string.Join(",", UpgradeManager.productUpgradePerCity[0].productUpgrade[0].price)}");
        Console.WriteLine($"  daily rewards: {string.Join(",", DailyRewardSystem.dailyRewardCoins)}; packs: {InAppPurchaseScript.packCoins.Count}; donutXP: {Products.donutXP}");
        Console.WriteLine($"  achievements: {CustomAchievementsManager.achIDs.Length}; city 1 missions: {MissionSystemManager.missIDs.Length}, first: {MissionSystemManager.missionSet1[0].title}; refill cost: {PlayerExperience.refillCost}");
    }

    static void RegisterConfig()
    {
        // One frame runs the splash scene's start-up, which loads the saved or bundled data.
        Add("config-load", "start the splash scene: load saved or bundled game data and ad config", a => { EngineHost.Tick(1); PrintConfig(); });
        Add("config-write", "config-write file.json: save balance JSON encrypted (WriteDataIntoText) and read it back", a =>
        {
            new ConfigResponse().WriteDataIntoText(File.ReadAllText(a[0]));
            PrintConfig();
            string saved = Path.Combine(Application.persistentDataPath, ConfigResponse.SaveFile);
            // The first 8 bytes are shown as hex so the saved file can be seen not to be plain
            // JSON. A saved file shorter than 8 bytes makes BitConverter throw.
            Console.WriteLine($"  {saved}: {new FileInfo(saved).Length} bytes, starts {BitConverter.ToString(File.ReadAllBytes(saved), 0, 8)}");
        });
        Add("adconfig-write", "adconfig-write file.json: save the ad config (WriteAdDataIntoText) and read it back", a =>
        {
            new AdConfigResponse().WriteAdDataIntoText(File.ReadAllText(a[0]));
            // Trim drops surrounding whitespace, such as a trailing newline, from the saved ad
            // config.
            Console.WriteLine($"  ServerDataForAd.txt: {File.ReadAllText(Path.Combine(Application.persistentDataPath, "ServerDataForAd.txt")).Trim()}");
        });
        Add("adconfig-docid", "adconfig-docid [country]: the ad config document id for the device's country", a =>
        {
            // Without an argument, the country code already set is used.
            if (a.Length > 0) AndroidDevice.CountryCode = a[0];
            // A new Constant is built after the country is set, and its adConfigDocId is printed.
            Console.WriteLine($"  country {AndroidDevice.CountryCode}: {new Constant().adConfigDocId}");
        });
        Add("data-reset", "delete the saved game data and ad config", a =>
        {
            // File.Delete does nothing for a missing file, so data-reset can be run again without
            // error.
            File.Delete(Path.Combine(Application.persistentDataPath, ConfigResponse.SaveFile));
            File.Delete(Path.Combine(Application.persistentDataPath, "ServerDataForAd.txt"));
        });
    }
}
