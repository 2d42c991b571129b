// Coins and gems of each store pack, read from the "iapData" part of the game data, the
// crediting of a bought pack once its coin animation has ended, and of the server store's
// purchases that ServerIAPHandler completes.
using System;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;
using UnityEngine.Purchasing;

public class InAppPurchaseScript : MonoBehaviour {

	public static InAppPurchaseScript instance;
	public static string productSKU;
	public static TypeOfPayer typeOfPayer = TypeOfPayer.NonPayer;
	/// <summary>
	/// Both dictionaries are keyed by pack and are cleared and refilled by ParseIAPData.
	/// </summary>
	public static Dictionary<PackRequested, int> packCoins = new Dictionary<PackRequested, int>();
	public static Dictionary<PackRequested, int> packGems = new Dictionary<PackRequested, int>();

	public PackRequested packRequested = PackRequested.Default;
	public bool isInApp;
	public bool isCoinHUDAnim;
	public bool isGoldHUDAnim;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		// Subscribing in Start, after every Awake, lets the handler's instance exist first. If
		// there is none, server purchases are never credited.
		if (ServerIAPHandler.Instance != null)
			ServerIAPHandler.Instance.PurchaseComplete += OnServerPurchaseComplete;
	}

	void OnServerPurchaseComplete(JSONNode data, PurchaseEventArgs e, PurchasedProduct product)
	{
		productSKU = product.SKU;
		// int.Parse throws on a non-numeric reward. When it does, none of the following lines run.
		GameManager.TC += int.Parse(product.RewardCoins);
		GameManager.TG += int.Parse(product.RewardGems);
		Global.noOfPurchasesDone++;
		typeOfPayer = TypeOfPayer.Payer;
		MainMenuState.instance.UpdateTreasury();
	}

	public static void ParseIAPData(string jsonString)
	{
		JSONNode packs = JSON.Parse(jsonString)["iapData"];
		packCoins.Clear();
		packGems.Clear();
		for (int i = 0; i < packs.Count; i++) {
			// Enum.Parse throws on a pack name that PackRequested does not have. The packs read
			// before it stay in the dictionaries, which were already cleared.
			PackRequested pack = (PackRequested)Enum.Parse(typeof(PackRequested), packs[i]["pack"]);
			packCoins[pack] = packs[i]["coins"].AsInt;
			packGems[pack] = packs[i]["gems"].AsInt;
		}
	}

	public void UpdateCoinsAndGoldAfterAnim(PackRequested pack)
	{
		int coins, gems;
		// A pack missing from the data adds 0 coins or gems, yet the flags are still reset.
		GameManager.TC += packCoins.TryGetValue(pack, out coins) ? coins : 0;
		GameManager.TG += packGems.TryGetValue(pack, out gems) ? gems : 0;
		isInApp = isCoinHUDAnim = isGoldHUDAnim = false;
		MainMenuState.instance.UpdateTreasury();
	}
}
