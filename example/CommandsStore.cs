// Commands for the server store and purchase jobs.
using System;
using SimpleJSON;
using UnityEngine;
using UnityEngine.Purchasing;

static partial class Program
{
    /// <summary>
    /// Prints the download flag, loading text and sprite count. If the store JSON is still null it
    /// stops; otherwise it lists every product in the three item lists.
    /// </summary>
    static void PrintStore()
    {
        var store = ServerIAPHandler.Instance;
        Console.WriteLine($"  download done={store.isDownloadDone}; loading text: {ServerDataHandler.instance.loadingText.text}; sprites: {ServerIAPHandler.AssetBundleSprites.Count}");
        if (store.serverControlLocalizedJSON == null) return;
        JSONNode node = JSON.Parse(store.serverControlLocalizedJSON);
        // Any purchase count above 0 is labelled Payer. The title is taken from the first
        // miniStoreTitle entry.
        Console.WriteLine($"  {(Global.noOfPurchasesDone == 0 ? "NonPayer" : "Payer")} store \"{node["miniStoreTitle"][0]["Title"].Value}\"");
        foreach (string list in new[] { "iapMSData", "iapCoinsData", "iapGemsData" })
            for (int i = 0; i < node[list].Count; i++)
                Console.WriteLine($"    {node[list][i]["skuName"].Value}: {node[list][i]["titleKey"].Value}, {node[list][i]["price"].Value}, coins {node[list][i]["coinRewarded"].Value}, gems {node[list][i]["gemRewarded"].Value}");
    }

    static void RegisterStore()
    {
        Add("store-online", "store-online [price]: report internet (set GAME_WEB to a local server) and give each sku that localized price", a =>
        {
            // Only reports a network connection. Where the store is loaded from depends on
            // GAME_WEB, as the help says.
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            foreach (string sku in new[] { "game.starterpack", "game.coinpack1", "game.gempack1" })
                StoreStandIn.LocalizedPrices[sku] = a.Length > 0 ? a[0] : "0,99 €";
        });
        Add("store-load", "run the splash scene until the server store is loaded", a =>
        {
            // Waits up to 2000 frames for both the download and the store controller. The result
            // is not checked, so the store is printed even after a timeout.
            EngineHost.RunUntil(() => ServerIAPHandler.Instance.isDownloadDone && ServerControlPurchaser.serverControlStoreController != null, 2000);
            EngineHost.Tick(2);
            PrintStore();
        });
        Add("store-reload", "store-reload [purchases]: set the purchase count and load the store again (StartProcessRef)", a =>
        {
            // The purchase count chooses which store is printed, Payer or NonPayer.
            if (a.Length > 0) Global.noOfPurchasesDone = int.Parse(a[0]);
            ServerIAPHandler.Instance.StartProcessRef();
            EngineHost.Tick(2);
            PrintStore();
        });
        Add("store-buy", "store-buy sku: buy a product through the store (the stand-in answers unpaid)", a =>
        {
            ServerIAPHandler.Instance.BuyConsumable(a[0]);
            // The wallet is printed right after buying, so any coins or gems the purchase credited
            // show here.
            Console.WriteLine($"  store asked for: {string.Join(" ", StoreStandIn.Purchases)}; wallet: TC={GameManager.TC} TG={GameManager.TG}");
        });
        Add("store-scene", "load the next scene (after store-load) and wait until the store data reaches a GetData listener again", a =>
        {
            // Without a loaded store there is nothing a GetData listener could receive, so the
            // command stops here.
            if (ServerIAPHandler.Instance.serverControlLocalizedJSON == null) throw new InvalidOperationException("the store is not loaded yet; run store-load first");
            JSONNode got = null;
            // The listener is attached before the scene load, so data delivered during the load is
            // caught. It stays attached after the command ends.
            ServerIAPHandler.Instance.GetData += (node, sprites) => got = node;
            ServerDataHandler.instance.LoadNextScene();
            EngineHost.RunUntil(() => got != null, 600);
            // The product count is the sum of the three item lists.
            Console.WriteLine($"  scene {UnityEngine.SceneManagement.SceneManager.GetActiveScene().name}: GetData listener got {(got == null ? "nothing" : $"store \"{got["miniStoreTitle"][0]["Title"].Value}\" with {got["iapMSData"].Count + got["iapCoinsData"].Count + got["iapGemsData"].Count} products")}");
        });
    }
}
