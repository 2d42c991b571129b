using System;
using System.IO;
using SimpleJSON;
using System.Linq;
using UnityEngine;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;

public class ServerIAPHandler : MonoBehaviour
{

    #region Data
    public static ServerIAPHandler Instance;
    public ServerControlPurchaser Purchaser;

    public System.Action<JSONNode, List<Sprite>> GetData;
    public System.Action<JSONNode, PurchaseEventArgs, PurchasedProduct> PurchaseComplete;
    public System.Action SceneLoaded;
    public System.Action SceneUnloaded;

    public static List<Sprite> AssetBundleSprites = new List<Sprite>();

    byte[] AssetBundleData;
    string serverControlDataLocalPath, serverControlDataLivePath;
    string serverControlAssetBundleLocalPath, serverControlAssetBundleLivePath;
    string serverControlLocalizationLocalPath, serverControlLocalizationLivePath;
    string serverControlLocalizationData;
    public static string serverControlFileLiveVersion = "-1";

    public string serverControlJSONData { get; set; }
    public string serverControlLocalizedJSON { get; set; }
    public string serverControlFullJSON { get; set; }
    string serverControlFileLocalVersion
    {
        get
        {
            return PlayerPrefs.GetString("ServerControlVersion", "1.0.0");
        }
        set
        {
            PlayerPrefs.SetString("ServerControlVersion", value);
            PlayerPrefs.Save();
        }
    }

    public bool isDownloadDone = false;
    bool isNewFile = false;
    bool sceneHandlersAdded = false;
    #endregion

    public IEnumerator coroutine;
    public float downloadTimer = 0;

    string localPath = string.Empty;
    public bool isDownloadingFromServer;

    public static int downloadProgress1 = 0, downloadProgress2 = 0, downloadProgress3 = 0;

    private void Awake()
    {
        DontDestroyOnLoad(this);

        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(gameObject);
        }

        serverControlDataLocalPath = Application.persistentDataPath + "/ServerControlData.txt";
        serverControlAssetBundleLocalPath = Application.persistentDataPath + "/servercontrolassetbundle";
        serverControlLocalizationLocalPath = Application.persistentDataPath + "/ServerControlLocalizedData.txt";

        string version = serverControlFileLiveVersion;

        serverControlDataLivePath = "https://s3.amazonaws.com/pellevo/Food_Truck/Game+Config+Sheets/IAP/Android_" + version + "/ServerIAPConfigLive.txt";
        serverControlAssetBundleLivePath = "https://s3.amazonaws.com/pellevo/Food_Truck/Game+Config+Sheets/IAPAssets/Android_" + version + "/servercontrolassetbundleLive";

        serverControlLocalizationLivePath = "https://s3.amazonaws.com/pellevo/Food_Truck/Game+Config+Sheets/Localisation/V" + version + "/ServerControlLocalizedDataLive.txt";

    }

    // Use this for initialization
    void Start()
    {
		if (!isDownloadDone)
		{
			StartCoroutine(StartProcess());
			StartCoroutine (CheckConnectionLost());
		}
    }

	public IEnumerator CheckConnectionLost()
	{
		while (!isDownloadDone) 
		{
			if (!MenuSystem.CheckInternetConnection () && !isDownloadDone && isDownloadingFromServer && !localPath.Equals (serverControlDataLocalPath)) 
			{
				StopCoroutine (coroutine);
				coroutine = null;

				if (coroutine == null)
				{
					coroutine = DownloadData (serverControlDataLocalPath);
					this.localPath = serverControlDataLocalPath;
					StartCoroutine (coroutine);
					Debug.LogError ("On Starrt");
				}
			}

			if (isDownloadDone)
			{
				if(SceneManager.GetActiveScene ().name.Equals ("Splash"))
				{
					ServerDataHandler.instance.SetFBUI ();
				}
			}

			if (isDownloadingFromServer) 
			{
				downloadTimer++;
				if (downloadTimer > 100) 
				{
					downloadTimer = 0;
					StopCoroutine (coroutine);
					coroutine = null;

					if (coroutine == null)
					{
						coroutine = DownloadData (serverControlDataLocalPath);
						this.localPath = serverControlDataLocalPath;
						StartCoroutine (coroutine);
						Debug.LogError ("On Starrt");
					}
				}
			}

			yield return new WaitForSeconds (1);
		}
	}

    public void StartProcessRef()
    {   
        Debug.LogError("Purchase Coiunt");
        StartCoroutine(StartProcess());
    }

    /// <summary>
    /// Decides whether to download the file from the server or load it from local data depending on if its been updated or not
    /// </summary>
    /// <returns>The process.</returns>
    IEnumerator StartProcess()
    {
        string path = string.Empty;
        if (serverControlFileLocalVersion != serverControlFileLiveVersion)
        {
            if (MenuSystem.CheckInternetConnection())
            {
                isDownloadDone = false;
                path = serverControlDataLivePath;

            }
            else
            {
                path = serverControlDataLocalPath;
            }
        }
        else
        {
            path = serverControlDataLocalPath;
        }

        if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }
        coroutine = DownloadData(path);
        StartCoroutine(coroutine);

        yield return new WaitUntil(() => isDownloadDone);
        isDownloadingFromServer = false;
        JSONNode node;
        try
        {
            serverControlFullJSON = serverControlJSONData;
            node = JSON.Parse(serverControlJSONData);

            if (Global.noOfPurchasesDone == 0)
            {
                node = node["NonPayer"];
            }
            else
            {
                node = node["Payer"];
            }

            serverControlJSONData = node.ToString(3);
        }
        catch
        {
            serverControlFileLocalVersion = "0";
            Debug.LogError("**** IN Error After loading and staring loading again :(");
            // The local load reads the saved or bundled text before its first yield, so it is
            // parsed here the same way as above.
            StartCoroutine(DownloadData(serverControlDataLocalPath));
            serverControlFullJSON = serverControlJSONData;
            node = JSON.Parse(serverControlJSONData)[Global.noOfPurchasesDone == 0 ? "NonPayer" : "Payer"];
            serverControlJSONData = node.ToString(3);
        }
		if (!isNewFile)
		{
			LocalizeData ();
            Purchaser = new ServerControlPurchaser(GetSKUs(JSON.Parse(serverControlFullJSON), "iapMSData", "iapCoinsData", "iapGemsData", "offerData"));
		}
		else
		{
			isNewFile = false;
            Purchaser = new ServerControlPurchaser(GetSKUs(JSON.Parse(serverControlFullJSON), "iapMSData", "iapCoinsData", "iapGemsData", "offerData"))
            {
                StoreCallback = (IStoreController controller, IExtensionProvider extensions) =>
                {
                    ProcessData(node, controller, extensions);
                }
            };
        }

    }
    /// <summary>
    /// Loads the files from the Donwload path or Local path.
    /// </summary>
    /// <returns>The data.</returns>
    /// <param name="path">Path.</param>
    IEnumerator DownloadData(string path)
    {
        downloadTimer = 0;
        isDownloadingFromServer = false;
        AssetBundleSprites.Clear();


        if (path == serverControlDataLocalPath)
        {
            if (File.Exists(serverControlDataLocalPath))
            {
                serverControlJSONData = File.ReadAllText(serverControlDataLocalPath);
            }
            else
            {
                serverControlJSONData = Resources.Load<TextAsset>("ServerControlData").ToString();
            }            

            if (File.Exists(serverControlLocalizationLocalPath))
            {
                using (StreamReader inputFile = new StreamReader(serverControlLocalizationLocalPath))
                {
                    serverControlLocalizationData = inputFile.ReadToEnd();
                }
            }
            else
            {
                serverControlLocalizationData = Resources.Load<TextAsset>("ServerControlLocalizedData").ToString();
            }

            LoadLocalizaton(serverControlLocalizationData);

            if (File.Exists(serverControlAssetBundleLocalPath))
            {
                byte[] byteData = File.ReadAllBytes(serverControlAssetBundleLocalPath);
                AssetBundle _bundle = null;
                try
                {
                    _bundle = AssetBundle.LoadFromMemory(byteData);
                }
                catch
                {
                }
                // A saved bundle that does not load is deleted and the store is downloaded again;
                // should that fail too, the local load then uses the bundled assets.
                if (_bundle == null)
                {
                    File.Delete(serverControlAssetBundleLocalPath);
                    coroutine = DownloadData(serverControlDataLivePath);
                    StartCoroutine(coroutine);
                    yield break;
                }
                AssetBundleRequest assets = _bundle.LoadAllAssetsAsync<Sprite>();
                yield return assets;
                for (int i = 0; i < assets.allAssets.Length; i++)
                {
                    AssetBundleSprites.Add((Sprite)assets.allAssets[i]);
                }
                _bundle.Unload(false);
            }
            else
            {
                TextAsset ta = Resources.Load<TextAsset>("servercontrolassetbundle");
                AssetBundleData = ta.bytes;
                AssetBundle _bundle = AssetBundle.LoadFromMemory(AssetBundleData);
                AssetBundleRequest assets = _bundle.LoadAllAssetsAsync<Sprite>();
                yield return assets;
                for (int i = 0; i < assets.allAssets.Length; i++)
                {
                    AssetBundleSprites.Add((Sprite)assets.allAssets[i]);
                }
                _bundle.Unload(false);
            }

            Debug.LogError("All Assets Downloaded");

            isDownloadDone = true;
			ServerDataHandler.instance.SetFBUI ();
            yield return null;
        }
        else
        {
			
			isDownloadingFromServer = true;

			WWW www1 = new WWW(serverControlDataLivePath);
			while (!www1.isDone)
			{
				downloadProgress1 = (int)(www1.progress * 100);
				ChangeProgressText (downloadProgress1, downloadProgress2, downloadProgress3);
				yield return null;
			}
			downloadProgress1 = 100;
			yield return www1;
            serverControlJSONData = www1.text;

			WWW www2 = new WWW(serverControlLocalizationLivePath);
			while (!www2.isDone)
			{
				downloadProgress2 = (int)(www2.progress * 100);
				ChangeProgressText (downloadProgress1, downloadProgress2, downloadProgress3);
				yield return null;
			}
			downloadProgress2 = 100;
			yield return www2;
            serverControlLocalizationData = Encoding.Unicode.GetString(www2.bytes);

            LoadLocalizaton(serverControlLocalizationData);

			WWW www3 = new WWW(serverControlAssetBundleLivePath);
			while (!www3.isDone)
			{
				downloadProgress3 = (int)(www3.progress * 100);
				ChangeProgressText (downloadProgress1, downloadProgress2, downloadProgress3);
				yield return null;
			}
			downloadProgress3 = 100;
			yield return www3;
            byte[] byteData = www3.bytes;
            AssetBundleData = null;
            AssetBundleData = byteData;
            AssetBundle _bundle = AssetBundle.LoadFromMemory(byteData);
            // A failed download, or a bundle that does not load, falls back to the saved or bundled
            // data, as a lost connection does, and the version is not marked updated. A bundle that
            // did load is unloaded first, so the saved copy of it can load in its place.
            if (www1.error != null || www2.error != null || www3.error != null || _bundle == null)
            {
                if (_bundle != null)
                    _bundle.Unload(false);
                coroutine = DownloadData(serverControlDataLocalPath);
                this.localPath = serverControlDataLocalPath;
                StartCoroutine(coroutine);
                yield break;
            }
            AssetBundleRequest assets = _bundle.LoadAllAssetsAsync<Sprite>();
            yield return assets;
            for (int i = 0; i < assets.allAssets.Length; i++)
            {
                AssetBundleSprites.Add(assets.allAssets[i] as Sprite);
            }
            _bundle.Unload(false);
            www3.Dispose();
            _bundle = null;

            isDownloadDone = true;
            serverControlFileLocalVersion = serverControlFileLiveVersion;
            isNewFile = true;
			ServerDataHandler.instance.SetFBUI ();
        }

    }

	void ChangeProgressText(int progress1, int progress2, int progress3)
	{
		int finalProgress = (progress1 + progress2 + progress3) / 3;
		if (ServerDataHandler.instance != null) 
		{
			if (ServerDataHandler.instance.loadingText != null)
			{
				
				if (Global.oldLanguageSelected == "Arabic") 
				{
					if (Instance != null && !Instance.isDownloadDone) 
					{
						ServerDataHandler.instance.loadingText.text = ArabicSupport.ArabicFixer.Fix(Localization.Get ("loading") + " ("+finalProgress+"%)", false, false);
					} 
					else 
					{
						ServerDataHandler.instance.loadingText.text = ArabicSupport.ArabicFixer.Fix(Localization.Get ("loading"), false, false);
					}
				} 
				else 
				{
                    
					if (Instance != null && !Instance.isDownloadDone) 
					{
                
						ServerDataHandler.instance.loadingText.text = Localization.Get ("loading") + " ("+finalProgress+"%)";
					}
					else
					{
						ServerDataHandler.instance.loadingText.text = Localization.Get ("loading");
					}
				}
			}
		}
	}

    /// <summary>
    /// Puts the data to the localization handler.
    /// </summary>
    /// <param name="data">Data.</param>
    void LoadLocalizaton(string data)
    {
        byte[] byteData = Encoding.UTF8.GetBytes(data);
        ServerControlLocalization.LoadCSV(byteData, false);
    }

    void WriteFilesToLocal(string val, byte[] data)
    {
        File.WriteAllText(serverControlDataLocalPath, val);
        File.WriteAllBytes(serverControlAssetBundleLocalPath, data);
        File.WriteAllText(serverControlLocalizationLocalPath, serverControlLocalizationData);
    }

    void ProcessData(JSONNode node, IStoreController controller, IExtensionProvider extension)
    {
        JSONNode fullData = JSONNode.Parse(serverControlFullJSON);
        for (int j = 0; j < 2; j++)
        {
            if (j == 0)
            {
                node = JSON.Parse(serverControlFullJSON)["NonPayer"];
            }
            else
            {
                node = JSON.Parse(serverControlFullJSON)["Payer"];
            }
            if (node["iapMSData"] != null && node["miniStoreTitle"] != null && node["iapCoinsData"] != null && node["iapGemsData"] != null && node["iapSlotTextData"] != null)
            {
                for (int k = 0; k < 4; k++)
                {
#region Processing Data

                    string dataType = "iapMSData";
                    if (k == 0)
                    {
                        dataType = "iapMSData";
                    }
                    else if (k == 1)
                    {
                        dataType = "iapCoinsData";
                    }
                    else if (k == 2)
                    {
                        dataType = "iapGemsData";
                    }
                    else if (k == 3)
                    {
                        dataType = "offerData";
                    }
                    for (int i = 0; i < node[dataType].AsArray.Count; i++)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(node[dataType][i]["skuName"].Value))
                            {
                                if (!string.IsNullOrEmpty(controller.products.WithStoreSpecificID(node[dataType][i]["skuName"].Value).metadata.localizedPriceString))
                                {
                                    node[dataType][i]["price"].Value = controller.products.WithStoreSpecificID(node[dataType][i]["skuName"].Value).metadata.localizedPriceString;
                                }
                                else
                                {
                                    Debug.LogError("Localisation Value is Null");
                                }
                            }
                            else
                            {
                                Debug.LogError("Key is null");
                            }
                        }
                        catch
                        {
                            Debug.LogError("OnCatch");
                        }
                    }
#endregion
                }
            }

            if (j == 0)
            {
                fullData["NonPayer"] = node;
            }
            else
            {
                fullData["Payer"] = node;
            }
        }
        if (InAppPurchaseScript.typeOfPayer == TypeOfPayer.NonPayer)
        {
            serverControlJSONData = fullData["NonPayer"].ToString();
        }
        else
        {
            serverControlJSONData = fullData["Payer"].ToString();
        }

        WriteFilesToLocal((fullData.ToString(3)), AssetBundleData);
        LocalizeData();
    }
    #region Get or Set Data
    public void LocalizeData()
    {
        JSONNode Node = JSON.Parse(serverControlJSONData);
        ServerControlLocalization.language = Localization.language;
        if (Node["iapMSData"] != null && Node["miniStoreTitle"] != null)
        {
            for (int j = 0; j < Node["iapMSData"].AsArray.Count; j++)
            {
                Node["iapMSData"][j]["titleKey"] = ServerControlLocalization.Get((string)Node["iapMSData"][j]["titleKey"]);
            }
            Node["miniStoreTitle"][0]["Title"] = ServerControlLocalization.Get((string)Node["miniStoreTitle"][0]["Title"]);
            Node["miniStoreTitle"][0]["Description"] = ServerControlLocalization.Get((string)Node["miniStoreTitle"][0]["Description"]);
            Node["miniStoreTitle"][0]["OfferInfo"] = ServerControlLocalization.Get((string)Node["miniStoreTitle"][0]["OfferInfo"]);
        }
        if (Node["iapSlotTextData"] != null)
        {
            for (int j = 0; j < Node["iapSlotTextData"].AsArray.Count; j++)
            {
                Node["iapSlotTextData"][j]["Title"] = ServerControlLocalization.Get((string)Node["iapSlotTextData"][j]["Title"]);
                Node["iapSlotTextData"][j]["SubTitle"] = ServerControlLocalization.Get((string)Node["iapSlotTextData"][j]["SubTitle"]);
                Node["iapSlotTextData"][j]["ButtonText"] = ServerControlLocalization.Get((string)Node["iapSlotTextData"][j]["ButtonText"]);
            }
        }
        if (Node["autoPopupData"] != null)
        {
            for (int j = 0; j < Node["autoPopupData"].AsArray.Count; j++)
            {
                Node["autoPopupData"][j]["Title"] = ServerControlLocalization.Get((string)Node["autoPopupData"][j]["Title"]);
                Node["autoPopupData"][j]["SubTitle"] = ServerControlLocalization.Get((string)Node["autoPopupData"][j]["SubTitle"]);
                Node["autoPopupData"][j]["ButtonText"] = ServerControlLocalization.Get((string)Node["autoPopupData"][j]["ButtonText"]);
                Node["autoPopupData"][j]["EndingInText"] = ServerControlLocalization.Get((string)Node["autoPopupData"][j]["EndingInText"]);
            }
        }
        if (Node["offerData"] != null)
        {
            for(int i = 0; i < Node["offerData"].AsArray.Count; i ++)
            {
                Node["offerData"][i]["offerEndPopup"] = ServerControlLocalization.Get((string)Node["offerData"][i]["offerEndPopup"]);
            }
        }

        serverControlLocalizedJSON = Node.ToString(3);

        if (GetData != null)
        {
            GetData.Invoke(Node, AssetBundleSprites);
        }

        // The scene handlers are added once, however often the data is localized.
        if (sceneHandlersAdded)
        {
            return;
        }
        sceneHandlersAdded = true;
        SceneManager.sceneLoaded += (Scene scene, LoadSceneMode mode) =>
        {
            StartCoroutine("InvokeGetDataMethod");
            if(SceneLoaded != null)
            {
                SceneLoaded.Invoke();
            }
        };

        SceneManager.sceneUnloaded += (Scene currentScene) =>
        {
            StopCoroutine("InvokeGetDataMethod");
            if (SceneUnloaded != null)
            {
                SceneUnloaded.Invoke();
            }
        };
    }

    public string[] GetSKUs(JSONNode node, params string[] key)
    {
        List<string> skus = new List<string>();

        for (int j = 0; j < 2; j++)
        {
            for (int i = 0; i < key.Length; i++)
            {
                for (int k = 0; k < node[j][key[i]].AsArray.Count; k++)
                {
                    skus.Add((string)node[j][key[i]][k]["skuName"]);
                }
            }
        }

        return skus.ToArray();
    }

    public void BuyConsumable(string sku)
    {
        Purchaser.BuyProductID(sku);
    }
    #endregion

    IEnumerator InvokeGetDataMethod()
    {
        GameObject obj = new GameObject();
        obj.AddComponent<StartEventCheck>();
        obj.name = "StartCheck";
        if (obj)
        {
            yield return new WaitUntil(() => obj != null && obj.GetComponent<StartEventCheck>().isStartCalled);
            yield return null;
            if (GetData != null)
            {
                GetData.Invoke(JSON.Parse(serverControlLocalizedJSON), AssetBundleSprites);
            }
            Destroy(obj);
        }
    }

    public void InvokePurhcaseCompleted(PurchaseEventArgs e)
    {
        JSONNode node = JSON.Parse(serverControlJSONData);
        PurchasedProduct product = new PurchasedProduct();
        for (int j = 0; j < node.keys.ToList().Count; j++)
        {
            for (int i = 0; i < node[j].keys.ToList().Count; i++)
            {
                if (e.purchasedProduct.definition.id.Equals(node[j][i]["skuName"].Value, StringComparison.OrdinalIgnoreCase))
                {
                    product.ID = node[j][i]["id"];
                    product.SKU = node[j][i]["skuName"];
                    product.Type = node[j][i]["type"];
                    product.RewardCoins = ((int.Parse(node[j][i]["coinRewarded"]) * int.Parse(node[j][i]["offerMultipier"])) + int.Parse(node[j][i]["offerCoinRewarded"])).ToString();
                    product.RewardGems = ((int.Parse(node[j][i]["gemRewarded"]) * int.Parse(node[j][i]["offerMultipier"])) + int.Parse(node[j][i]["offerGemRewarded"])).ToString();
                    product.Price = node[j][i]["price"].Value;
                }
            }
        }
        if (PurchaseComplete != null)
        {
            PurchaseComplete.Invoke(node, e, product);
        }
    }

    public MonoBehaviour GetMonoBehaviour()
    {
        return this;
    }
}

public class ServerControlPurchaser : IStoreListener
{
    public static IStoreController serverControlStoreController;
    public Action<IStoreController, IExtensionProvider> StoreCallback;

    public ServerControlPurchaser(params string[] sku)
    {
        if (serverControlStoreController == null)
        {
            InitializePurchasing(sku);
        }
    }

    public void InitializePurchasing(string[] sku)
    {
        if (IsInitialized())
        {
            return;
        }

        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
#if UNITY_ANDROID
        builder.Configure<IGooglePlayConfiguration>().SetPublicKey("YOUR_GOOGLE_PLAY_PUBLIC_KEY");
#endif
        for (int i = 0; i < sku.Length; i++)
        {
            builder.AddProduct(sku[i], ProductType.Consumable);
        }

        UnityPurchasing.Initialize(this, builder);
    }


    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        serverControlStoreController = controller;

        if (StoreCallback != null)
        {
            StoreCallback.Invoke(controller, extensions);
        }
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        if (StoreCallback != null)
        {
            StoreCallback.Invoke(null, null);
        }
    }


    public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        ServerIAPHandler.Instance.InvokePurhcaseCompleted(e);
        return PurchaseProcessingResult.Complete;
    }

    private bool IsInitialized()
    {
        return serverControlStoreController != null;
    }

    public void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            Product product = serverControlStoreController.products.WithID(productId);
            if (product != null && product.availableToPurchase)
            {
                serverControlStoreController.InitiatePurchase(product);
            }
        }
    }
}

public class PurchasedProduct
{
    public string ID;
    public string SKU;
    public string RewardCoins;
    public string RewardGems;
    public string Type;
    public string Price;
}
