// The server store: bundled and live load through ServerIAPHandler, the scene reload, and purchases.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using SimpleJSON;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Each test calls Load first, which resets the shared statics and cached files, so no test depends
/// on what an earlier one left behind.
/// </summary>
public class StoreTests
{
    static string Saved(string name) => Path.Combine(Application.persistentDataPath, name);

    /// <summary>
    /// By default Load starts with no purchases, offline and no cached bundle. It returns the
    /// parsed localized store JSON once the scene load has produced it.
    /// </summary>
    static JSONNode Load(int purchases = 0, bool online = false, byte[] savedBundle = null)
    {
        // Deleting the three cached files makes the store come from the bundled resources or the
        // server rather than from an earlier test's output. File.Delete is silent when a file is
        // absent.
        foreach (string f in new[] { "ServerControlData.txt", "ServerControlLocalizedData.txt", "servercontrolassetbundle" })
            File.Delete(Saved(f));
        // This lets a test plant a cached bundle that the load then has to deal with.
        if (savedBundle != null) File.WriteAllBytes(Saved("servercontrolassetbundle"), savedBundle);
        // The purchase count picks the list. With 0, the first iapMSData entry rewards 2000; after
        // one purchase it rewards 4000.
        Global.noOfPurchasesDone = purchases;
        InAppPurchaseScript.typeOfPayer = TypeOfPayer.NonPayer;
        // Unreachable keeps the load on bundled data. Reachable lets it contact the server named
        // by GAME_WEB.
        Application.internetReachability = online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
        // Cleared so that the wait below only succeeds once this load has set a new controller.
        ServerControlPurchaser.serverControlStoreController = null;
        ServerIAPHandler.AssetBundleSprites.Clear();
        StoreStandIn.Paid = false;
        StoreStandIn.Purchases.Clear();
        // This fixed price is what the live test looks for in both the JSON and the saved config.
        StoreStandIn.LocalizedPrices["game.coinpack1"] = "0,99 €";
        GameManager.TC = GameManager.TG = 0;
        Scene.Load();
        // Both conditions must hold before the limit passed to RunUntil runs out, or the test
        // fails here.
        Assert.True(EngineHost.RunUntil(() => ServerIAPHandler.Instance.serverControlLocalizedJSON != null && ServerControlPurchaser.serverControlStoreController != null, 3000));
        return JSON.Parse(ServerIAPHandler.Instance.serverControlLocalizedJSON);
    }

    [Fact]
    public void BundledLoadGivesTheLocalizedNonPayerStore()
    {
        JSONNode store = Load();
        Assert.Equal("Store", store["miniStoreTitle"][0]["Title"].Value);
        Assert.Equal("Starter pack", store["iapMSData"][0]["titleKey"].Value);
        Assert.Equal("1000", store["iapCoinsData"][0]["coinRewarded"].Value);
        Assert.Equal(2, ServerIAPHandler.AssetBundleSprites.Count);
    }

    [Fact]
    public void PayerListIsChosenWhenTheStoreReloadsAfterAPurchase()
    {
        Assert.Equal("2000", Load()["iapMSData"][0]["coinRewarded"].Value);
        Global.noOfPurchasesDone = 1;
        // Rerunning the process with the count now at 1 must switch the same slot from 2000 to
        // 4000 coins.
        ServerIAPHandler.Instance.StartProcessRef();
        Assert.True(EngineHost.RunUntil(() => JSON.Parse(ServerIAPHandler.Instance.serverControlLocalizedJSON)["iapMSData"][0]["coinRewarded"].Value == "4000", 60));
    }

    [Fact]
    public void SceneLoadHandsTheStoreDataToGetDataAgain()
    {
        Load();
        ServerIAPHandler.Instance.LocalizeData();
        JSONNode got = null;
        int calls = 0;
        ServerIAPHandler.Instance.GetData += (node, sprites) => { got = node; calls++; };
        // Loading the next scene must raise GetData exactly once with the localized store and
        // remove the StartCheck object.
        ServerDataHandler.instance.LoadNextScene();
        EngineHost.Tick(60);
        Assert.Equal(1, calls);
        Assert.Equal("Store", got["miniStoreTitle"][0]["Title"].Value);
        Assert.Null(GameObject.Find("StartCheck"));
    }

    static int FreePort()
    {
        // Binding port 0 lets the system choose a free port. The listener is stopped so the number
        // can be used for Serve, or as an address with no listener.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    // Serves the three live files, the config as given, and points GAME_WEB at the server.
    static HttpListener Serve(string data)
    {
        int port = FreePort();
        var web = new HttpListener();
        web.Prefixes.Add($"http://127.0.0.1:{port}/");
        web.Start();
        // The CSV is encoded as UTF-16 so the live load has to decode that encoding to get "Live
        // store".
        byte[] csv = Encoding.Unicode.GetBytes("KEY,English\nstore_title,Live store\n");
        Task.Run(() =>
        {
            while (web.IsListening)
            {
                HttpListenerContext c;
                // Once Stop is called, GetContext throws HttpListenerException, which ends the
                // serving loop.
                try { c = web.GetContext(); } catch (HttpListenerException) { return; }
                string path = c.Request.Url.AbsolutePath;
                // Requests are routed by path suffix: the config gets the given text, the
                // localized file gets the CSV, and anything else gets "live_banner", which the
                // live test expects as the first sprite's name.
                byte[] body = path.EndsWith("ServerIAPConfigLive.txt") ? Encoding.UTF8.GetBytes(data)
                    : path.EndsWith("ServerControlLocalizedDataLive.txt") ? csv : Encoding.UTF8.GetBytes("live_banner\n");
                c.Response.OutputStream.Write(body);
                c.Response.Close();
            }
        });
        Environment.SetEnvironmentVariable("GAME_WEB", $"http://127.0.0.1:{port}");
        return web;
    }

    static void StopServing(HttpListener web)
    {
        // Clearing GAME_WEB keeps later loads from reaching a server that is gone.
        Environment.SetEnvironmentVariable("GAME_WEB", null);
        web?.Stop();
    }

    [Fact]
    public void LiveLoadReadsUtf16LocalizationAndWritesStorePricesBack()
    {
        // Changing "1000" to "1500" makes live coin rewards tell apart from bundled ones.
        var web = Serve(File.ReadAllText(Path.Combine(EngineHost.ResourcesPath, "ServerControlData.txt")).Replace("\"1000\"", "\"1500\""));
        try
        {
            JSONNode store = Load(online: true);
            Assert.Equal("Live store", store["miniStoreTitle"][0]["Title"].Value);
            Assert.Equal("1500", store["iapCoinsData"][0]["coinRewarded"].Value);
            Assert.Equal("0,99 €", store["iapCoinsData"][0]["price"].Value);
            Assert.Equal("live_banner", ServerIAPHandler.AssetBundleSprites[0].name);
            Assert.Contains("0,99 €", File.ReadAllText(Saved("ServerControlData.txt")));
        }
        finally { StopServing(web); }
    }

    [Fact]
    public void BadSavedBundleFailedOrBadLiveLoadFallBackToTheBundledStore()
    {
        // These three bytes are not a usable bundle. The bundled store must still load, and the
        // cached file must be removed.
        Assert.Equal("Store", Load(savedBundle: new byte[] { 0xff, 0xfe, 0 })["miniStoreTitle"][0]["Title"].Value);
        Assert.False(File.Exists(Saved("servercontrolassetbundle")));
        // Nothing listens on this port, so the live request fails.
        Environment.SetEnvironmentVariable("GAME_WEB", $"http://127.0.0.1:{FreePort()}");
        HttpListener web = null;
        try
        {
            Assert.Equal("Store", Load(online: true)["miniStoreTitle"][0]["Title"].Value);
            // A failed live load must leave the stored version at its default.
            Assert.Equal("1.0.0", PlayerPrefs.GetString("ServerControlVersion", "1.0.0"));
            // Here the server answers, but with a config that is not JSON.
            web = Serve("<html>error</html>");
            Assert.Equal("Store", Load(online: true)["miniStoreTitle"][0]["Title"].Value);
            Assert.Equal(2, ServerIAPHandler.AssetBundleSprites.Count);
        }
        finally { StopServing(web); }
    }

    [Fact]
    public void UnpaidPurchaseCreditsNothing()
    {
        Load();
        // With Paid false, the purchase is recorded but credits no coins and no purchase count.
        ServerIAPHandler.Instance.BuyConsumable("game.coinpack1");
        Assert.Equal(new[] { "game.coinpack1" }, StoreStandIn.Purchases);
        Assert.Equal(0, GameManager.TC);
        Assert.Equal(0, Global.noOfPurchasesDone);
    }

    [Fact]
    public void PaidPurchaseCreditsTheRewardsOnce()
    {
        Load();
        StoreStandIn.Paid = true;
        ServerIAPHandler.Instance.BuyConsumable("game.starterpack");
        // Two ticks let the paid purchase finish. The starter pack then gives 2000 TC, 20 TG, one
        // purchase and payer status.
        EngineHost.Tick(2);
        Assert.Equal(2000, GameManager.TC);
        Assert.Equal(20, GameManager.TG);
        Assert.Equal(1, Global.noOfPurchasesDone);
        Assert.Equal(TypeOfPayer.Payer, InAppPurchaseScript.typeOfPayer);
    }
}
