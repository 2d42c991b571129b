/*
 * Keeps a shelf of special-item pieces in step with the per-city stock counts held in Global.
 * Awake sets each piece's sprite from the set for the product's current upgrade level and hides
 * the matching shadow objects. Start then calls Fill, which turns on the last N children of this
 * transform, where N is the city's stock count, and writes a product ID, the price for the current
 * upgrade level and an XP value into each one. In several cities Fill also turns the shelf's
 * BoxCollider back on and hides the kitchen manager's refill object while stock is above zero.
 * After a correct delivery, ResetAfterRightDelivery hides the piece held in selectedPeace and
 * lowers the count by one. In some cities it also turns the collider off once the count reaches
 * zero.
 */
using UnityEngine;

/// <summary>
/// Expects to sit on the shelf object whose children are the pieces. The next piece to be taken is
/// always the lowest-indexed active child, at childCount minus the current count.
/// </summary>
public class SpecialItem2 : MonoBehaviour {

	/// <summary>
	/// Only the first instance whose Awake runs sets this field; later instances leave it pointing
	/// at that first shelf.
	/// </summary>
	public static SpecialItem2 instance;

	/// <summary>
	/// ResetAfterRightDelivery hides this piece and then nulls the field, so it has to be assigned
	/// again before every call that takes a piece.
	/// </summary>
	public Transform selectedPeace;
	/// <summary>
	/// Slot i receives sprites[i] of the chosen upgrade entry, so every upgrade entry needs at
	/// least as many sprites as this array has renderers.
	/// </summary>
	public SpriteRenderer[] specialItem2SpriteRenderer;
	/// <summary>
	/// Awake indexes this with the product's upgradeLevel, so it needs an entry for every level the
	/// upgrade can reach.
	/// </summary>
	public SpecialItem2UpgradeSprites specialItem2UpgradeSprites;
	/// <summary>
	/// Awake indexes this by renderer slot, and Fill and ResetAfterRightDelivery index it by child
	/// index. It therefore needs at least as many entries as the larger of those two counts.
	/// </summary>
	public GameObject[] shadowObj;
	// Use this for initialization
	void Awake () {
		if (instance == null)
			instance = this;

		// Each city reads its own unlock flag and its own productUpgrade slot: 5 in cities 0 and
		// 10, 0 in cities 6 and 7, 3 in cities 8 and 9, 4 in city 13, and 2 in the rest. A locked
		// city, or a cityID outside 0 to 14, keeps the sprites and shadows set in the scene.
		switch (Global.cityID) {
		case 0: 
			if (Global.IsSpecialItem_2_Unlocked != 0) {
				for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
					// Example: upgradeLevel 2 selects specialItem2Upgrade[2], and renderer i gets
					// that entry's sprites[i]. The shadow in the same slot is then hidden, and
					// Fill decides later which shadows to show again.
					specialItem2SpriteRenderer [i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.cheeseCake].upgradeLevel].sprites [i];
					shadowObj [i].SetActive (false);
				} 
			}
			break;
		case 1: 
			if (Global.ChocolateTruffleUnlocked != 0) {
				for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
					specialItem2SpriteRenderer [i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.chocolateTruffle].upgradeLevel].sprites [i];
					shadowObj [i].SetActive (false);
				} 
			}
			break;
		case 2: 
			if (Global.ChurrosUnlocked != 0) {
				for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
					specialItem2SpriteRenderer [i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.churros].upgradeLevel].sprites [i];
					shadowObj [i].SetActive (false);
				} 
			}
			break;
		case 3: 
			if (Global.DonutUnlocked != 0) {
				for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
					int level = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.donuts].upgradeLevel;
					 specialItem2SpriteRenderer [i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade [level].sprites [i];
					shadowObj [i].SetActive (false);
				} 
			}
			break;
		case 4: 
			if (Global.CookiesUnlocked != 0) {
				for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
					int level = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.sandwichCookies].upgradeLevel;
					specialItem2SpriteRenderer [i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade [level].sprites [i];
					shadowObj [i].SetActive (false);
				} 
			}
			break;
		case 5:
			if (Global.AsianPuddingUnlocked != 0) {
				for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
					int level = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.asianPudding].upgradeLevel;
					specialItem2SpriteRenderer [i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade [level].sprites [i];
					shadowObj [i].SetActive (false);
				} 
			}
			break;
		case 6:
			if (Global.BBQKeyLimePieUnlock != 0) {
				for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
					int level = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.MiniKeyLimePie].upgradeLevel;
					specialItem2SpriteRenderer [i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade [level].sprites [i];
					shadowObj [i].SetActive (false);
				} 
			}
			break;
		case 7:
			if (Global.BreakfastDanishPastryUnlock != 0) {
				// From city 7 on, Awake also re-enables the shelf collider when stock is left. In
				// cities 7 to 10, ResetAfterRightDelivery switches that collider off when the
				// count reaches zero.
				if(Global.BreakfastDanishPastryCount > 0 && GetComponent<BoxCollider>().enabled==false){
					GetComponent<BoxCollider> ().enabled = true;
				}
				for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
					int level = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.DanishPastry].upgradeLevel;
					specialItem2SpriteRenderer [i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade [level].sprites [i];
					shadowObj [i].SetActive (false);
				} 
			}
			break;
		case 8:
			if (Global.CupCakeUnlocked != 0) {
				if(Global.CupCakeCount > 0 && GetComponent<BoxCollider>().enabled==false){
					GetComponent<BoxCollider> ().enabled = true;
				}
				for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
					// Cities 8 and 9 take their level from productUpgrade slot 3, and Fill prices
					// these pieces from the same slot.
					int level = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.Cupcake].upgradeLevel;
					specialItem2SpriteRenderer [i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade [level].sprites [i];
					shadowObj [i].SetActive (false);
				} 
			}
			break;
		case 9:
			if (Global.CakePopUnlock != 0) {
				if(Global.CakePopCount > 0 && GetComponent<BoxCollider>().enabled==false){
					GetComponent<BoxCollider> ().enabled = true;
				}
				for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
					int level = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.cakePop].upgradeLevel;
					specialItem2SpriteRenderer [i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade [level].sprites [i];
					shadowObj [i].SetActive (false);
				} 
			}
			break;
		case 10:
			if (Global.BubbleTeaFortuneCookiesUnlock != 0) {
				if(Global.BubbleTeaFortuneCookiesCount > 0 && GetComponent<BoxCollider>().enabled==false){
					GetComponent<BoxCollider> ().enabled = true;
				}
				for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
					int level = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.bubbleTeaFortuneCookies].upgradeLevel;
					specialItem2SpriteRenderer [i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade [level].sprites [i];
					shadowObj [i].SetActive (false);
				} 
			}
			break;
		case 11:
			if (Global.FishAndChipsCherryTratUnlock != 0) {
				if(Global.FishAndChipsCherryTratCount > 0 && GetComponent<BoxCollider>().enabled==false){
					GetComponent<BoxCollider> ().enabled = true;
				}
				for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
					int level = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.fishAndChipsCherryBakewellTarts].upgradeLevel;
					specialItem2SpriteRenderer [i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade [level].sprites [i];
					shadowObj [i].SetActive (false);
				} 
			}
			break;
		case 12:
			if (Global.AlpineBlackForestCakeUnlocked != 0) {
				if(Global.AlpineBlackForestCakeCount > 0 && GetComponent<BoxCollider>().enabled==false){
					GetComponent<BoxCollider> ().enabled = true;
				}
				for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
					int level = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.alpineBlackForestCake].upgradeLevel;
					specialItem2SpriteRenderer [i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade [level].sprites [i];
					shadowObj [i].SetActive (false);
				} 
			}
			break;

		case 13: 
			if (Global.IsTapasTresLechesCakeUnlock != 0) {
				if(Global.TapasTresLechesCakeCount > 0 && GetComponent<BoxCollider>().enabled==false){
					GetComponent<BoxCollider> ().enabled = true;
				}
				for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
					// City 13 uses productUpgrade slot 4 here and in Fill, so the sprites and the
					// price follow one upgrade.
					int level = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.tapasTresLechesCake].upgradeLevel;
					specialItem2SpriteRenderer [i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade [level].sprites [i];
					shadowObj [i].SetActive (false);
				} 
			}
			break;
		case 14:
			if (Global.TessaractChurrosUnlocked != 0) {
				for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
					specialItem2SpriteRenderer [i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.tessaractChurros].upgradeLevel].sprites [i];
					shadowObj [i].SetActive (false);
				} 
			}
			break;
		}
	}

	// Use this for initialization
	void Start () {
		// Start runs after Awake, so the upgrade sprites are already in place when Fill shows the
		// pieces.
		Fill ();
	}

	/// <summary>
	/// For the current city, Fill activates the stocked pieces and writes their ID, price and XP.
	/// The price comes from the same productUpgrade slot Awake uses for the sprites, read at its
	/// current upgradeLevel. Fill only turns children on and never off, so pieces hidden by
	/// ResetAfterRightDelivery stay hidden unless the count grows again. It is public and can be
	/// run again; each run rewrites price and XP on every active piece, so an upgrade made since
	/// the last run takes effect.
	/// </summary>
	public void Fill(){
		switch (Global.cityID) {
		case 0:
			if (Global.IsSpecialItem_2_Unlocked != 0) {
				// Example: with 6 children and a count of 4, i runs from 2 to 5, so the last four
				// children are shown. A count of 0 makes the start equal childCount, and nothing
				// is activated. The count must not exceed childCount, because the start index
				// would go below zero.
				for (int i = transform.childCount - Global.SI_2_Count; i < transform.childCount; i++) {
					GameObject child = transform.GetChild (i).gameObject;
					child.SetActive (true);
					ProductDetails productDetails = child.GetComponent<ProductDetails> ();
					// The ID is a fixed value per city, while price and XP come from
					// UpgradeManager and Products at the moment Fill runs.
					productDetails.ID = 11;
					ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.cheeseCake];
					// The price list is indexed by the current upgrade level, so it needs one
					// entry per level.
					productDetails.price = productUpgrade.price [productUpgrade.upgradeLevel];
					productDetails.XP = Products.SpecialItem2_XP;
				}
				// City 0 shows a single shadow, under the lowest-indexed active piece at
				// childCount - SI_2_Count. With 6 children and a count of 4 that is slot 2. At
				// zero stock it picks slot 0.
				if(Global.SI_2_Count==0)
					shadowObj [0].SetActive (true);
				else
					shadowObj [transform.childCount - Global.SI_2_Count].SetActive (true);
				// This runs after the block above, so at zero stock slot 0 is first shown and then
				// hidden. The net result is an empty shelf with no shadow.
				if(Global.SI_2_Count<=0)
					shadowObj [0].SetActive (false);
			}
			break;
		case 1 :
			if (Global.ChocolateTruffleUnlocked != 0) {
				for (int i = transform.childCount - Global.ChocolateTruffleCount; i < transform.childCount; i++) {
					GameObject child = transform.GetChild (i).gameObject;
					child.SetActive (true);
					// Unlike city 0, the other cities show a shadow under every filled piece,
					// matched to its child by index.
					shadowObj [i].SetActive (true);
					ProductDetails productDetails = child.GetComponent<ProductDetails> ();
					productDetails.ID = 25;
					ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.chocolateTruffle];
					productDetails.price = productUpgrade.price [productUpgrade.upgradeLevel];
					productDetails.XP = Products.ChocolateTruffleXP;
				}
			}
			break;
		case 2 :
			if (Global.ChurrosUnlocked != 0) {
				for (int i = transform.childCount - Global.ChurrosCount; i < transform.childCount; i++) {
					GameObject child = transform.GetChild (i).gameObject;
					child.SetActive (true);
					shadowObj [i].SetActive (true);
					ProductDetails productDetails = child.GetComponent<ProductDetails> ();
					productDetails.ID = 65;
					ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.churros];
					productDetails.price = productUpgrade.price [productUpgrade.upgradeLevel];
					productDetails.XP = Products.churrosXP;
				}
			}
			break;
		case 3 :
			if (Global.DonutUnlocked != 0) {
				// The object is looked up by name twice. When no object named Platform exists, the
				// collider step is skipped and the pieces are still filled.
				if(GameObject.Find("Platform")){
					GameObject.Find("Platform").GetComponent<BoxCollider>().enabled = true;
				}
				for (int i = transform.childCount - Global.DonutCount; i < transform.childCount; i++) {
					GameObject child = transform.GetChild (i).gameObject;
					child.SetActive (true);
					shadowObj [i].SetActive (true);
					ProductDetails productDetails = child.GetComponent<ProductDetails> ();
					productDetails.ID = 132;
					ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.donuts];
					productDetails.price = productUpgrade.price [productUpgrade.upgradeLevel];
					productDetails.XP = Products.donutXP;
				}
			}
			break;
		case 4 :
			if (Global.CookiesUnlocked != 0) {
				// The refill object is hidden only while stock is above zero. At zero it is left
				// as it was.
				if (Global.CookiesCount > 0 && SandwichKitchenManager.instance.refillSpecialItem != null) {
					SandwichKitchenManager.instance.refillSpecialItem.SetActive (false);
				}
				for (int i = transform.childCount - Global.CookiesCount; i < transform.childCount; i++) {
					GameObject child = transform.GetChild (i).gameObject;
					child.SetActive (true);
					shadowObj [i].SetActive (true);
					ProductDetails productDetails = child.GetComponent<ProductDetails> ();
					productDetails.ID = 188;
					ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.sandwichCookies];
					productDetails.price = productUpgrade.price [productUpgrade.upgradeLevel];
					productDetails.XP = Products.sandwichCookiesXP;
				}
			}
			break;
		case 5:
			if (Global.AsianPuddingUnlocked != 0) {
				for (int i = transform.childCount - Global.AsianPuddingCount; i < transform.childCount; i++) {
					GameObject child = transform.GetChild (i).gameObject;
					child.SetActive (true);
					shadowObj [i].SetActive (true);
					ProductDetails productDetails = child.GetComponent<ProductDetails> ();
					productDetails.ID = 215;
					ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.asianPudding];
					productDetails.price = productUpgrade.price [productUpgrade.upgradeLevel];
					productDetails.XP = Products.asianPuddingXP;
				}
			}
			break;
		case 6:
			// In this city these two steps run before the unlock check, so they also happen while
			// the pie is locked.
			if (Global.BBQKeyLimePieCount > 0 && BBQKitchenManager.instance.refillSpecialItem!=null) {
				BBQKitchenManager.instance.refillSpecialItem.SetActive (false);
			}
			// The dustbin collider is enabled on every Fill in this city whenever the BBQ manager
			// instance exists.
			if (BBQKitchenManager.instance != null) {
				BBQKitchenManager.instance.EnableDustBinCollider ();
			}

			if (Global.BBQKeyLimePieUnlock != 0) {
				for (int i = transform.childCount - Global.BBQKeyLimePieCount; i < transform.childCount; i++) {
					GameObject child = transform.GetChild (i).gameObject;
					child.SetActive (true);
					shadowObj [i].SetActive (true);
					ProductDetails productDetails = child.GetComponent<ProductDetails> ();
					productDetails.ID = 240;
					ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.MiniKeyLimePie];
					productDetails.price = productUpgrade.price [productUpgrade.upgradeLevel];
					productDetails.XP = Products.bbqMiniKeyLimePieXP;
				}
			}
			break;
		case 7:
			// City 7 ties the collider and the refill object to the count alone, without reading
			// the unlock flag first.
			if(Global.BreakfastDanishPastryCount > 0){
				if(GetComponent<BoxCollider>().enabled==false){
					GetComponent<BoxCollider> ().enabled = true;
				}
				if (BreakfastKitchenManager.instance.refillSpecialItem != null) {
					BreakfastKitchenManager.instance.refillSpecialItem.SetActive (false);
				}
			}

			if (Global.BreakfastDanishPastryUnlock != 0) {
				for (int i = transform.childCount - Global.BreakfastDanishPastryCount; i < transform.childCount; i++) {
					GameObject child = transform.GetChild (i).gameObject;
					child.SetActive (true);
					shadowObj [i].SetActive (true);
					ProductDetails productDetails = child.GetComponent<ProductDetails> ();
					productDetails.ID = 271;
					ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.DanishPastry];
					productDetails.price = productUpgrade.price [productUpgrade.upgradeLevel];
					productDetails.XP = Products.breakfastDanishPastryXP;
				}
			}
			break;
		case 8:
			if (Global.CupCakeUnlocked != 0) {
				// While stock is above zero, Fill turns the shelf collider back on and hides the
				// refill object. At zero both are left as they are. Cities 9 to 13 follow the same
				// pattern with their own manager.
				if (Global.CupCakeCount > 0) {
					if(GetComponent<BoxCollider>().enabled==false){
						GetComponent<BoxCollider> ().enabled = true;
					}
					if (WaffleKitchenManager.instance.refillSpecialItem != null) {
						WaffleKitchenManager.instance.refillSpecialItem.SetActive (false);
					}
				}
				// Same range as in city 0: the last CupCakeCount children are activated, each with
				// its shadow at the same index.
				for (int i = transform.childCount - Global.CupCakeCount; i < transform.childCount; i++) {
					GameObject child = transform.GetChild (i).gameObject;
					child.SetActive (true);
					shadowObj [i].SetActive (true);
					ProductDetails productDetails = child.GetComponent<ProductDetails> ();
					productDetails.ID = 371;
					ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.Cupcake];
					productDetails.price = productUpgrade.price [productUpgrade.upgradeLevel];
					productDetails.XP = Products.waffletCupCakeXP;
				}
			}
			break;
		case 9:
			if (Global.CakePopUnlock != 0) {
				if (Global.CakePopCount > 0) {
					if(GetComponent<BoxCollider>().enabled==false){
						GetComponent<BoxCollider> ().enabled = true;
					}
					if (IcecreamKitchenManager.instance.refillSpecialItem != null) {
						IcecreamKitchenManager.instance.refillSpecialItem.SetActive (false);
					}
				}
				for (int i = transform.childCount - Global.CakePopCount; i < transform.childCount; i++) {
					GameObject child = transform.GetChild (i).gameObject;
					child.SetActive (true);
					shadowObj [i].SetActive (true);
					ProductDetails productDetails = child.GetComponent<ProductDetails> ();
					productDetails.ID = 475;
					ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.cakePop];
					productDetails.price = productUpgrade.price [productUpgrade.upgradeLevel];
					productDetails.XP = Products.cakepopXP;
				}
			}
			break;
		case 10:
			if (Global.BubbleTeaFortuneCookiesUnlock != 0) {
				if (Global.BubbleTeaFortuneCookiesCount > 0) {
					if(GetComponent<BoxCollider>().enabled==false){
						GetComponent<BoxCollider> ().enabled = true;
					}
					if (BubbleTeaKitchenManager.instance.refillSpecialItem != null) {
						BubbleTeaKitchenManager.instance.refillSpecialItem.SetActive (false);
					}
				}
				for (int i = transform.childCount - Global.BubbleTeaFortuneCookiesCount; i < transform.childCount; i++) {
					GameObject child = transform.GetChild (i).gameObject;
					child.SetActive (true);
					shadowObj [i].SetActive (true);
					ProductDetails productDetails = child.GetComponent<ProductDetails> ();
					productDetails.ID = 530;
					// City 10 prices from slot 5, the slot Awake reads for this city's sprites.
					ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.bubbleTeaFortuneCookies];
					productDetails.price = productUpgrade.price [productUpgrade.upgradeLevel];
					productDetails.XP = Products.FortuneCookiesXP;
				}
			}
			break;
		case 11: 
			if (Global.FishAndChipsCherryTratUnlock != 0) {
				if(Global.FishAndChipsCherryTratCount>0){
					if(GetComponent<BoxCollider>().enabled==false){
						GetComponent<BoxCollider> ().enabled = true;
					}
					if (FishAndChipsKitchenManager.instance.refillSpecialItem != null) {
						FishAndChipsKitchenManager.instance.refillSpecialItem.SetActive (false);
					}
				}
				for (int i = transform.childCount - Global.FishAndChipsCherryTratCount; i < transform.childCount; i++) {
					GameObject child = transform.GetChild (i).gameObject;
					child.SetActive (true);
					shadowObj [i].SetActive (true);
					ProductDetails productDetails = child.GetComponent<ProductDetails> ();
					productDetails.ID = 549;
					ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.fishAndChipsCherryBakewellTarts];
					productDetails.price = productUpgrade.price [productUpgrade.upgradeLevel];
					productDetails.XP = Products.CherrytratXp;
				}
			}
			break;
		case 12: 
			if (Global.AlpineBlackForestCakeUnlocked != 0) {
				if(Global.AlpineBlackForestCakeCount>0){
					if(GetComponent<BoxCollider>().enabled==false){
						GetComponent<BoxCollider> ().enabled = true;
					}
					if (AlpineKitchenManager.instance.refillSpecialItem != null) {
						AlpineKitchenManager.instance.refillSpecialItem.SetActive (false);
					}
				}
				for (int i = transform.childCount - Global.AlpineBlackForestCakeCount; i < transform.childCount; i++) {
					GameObject child = transform.GetChild (i).gameObject;
					child.SetActive (true);
					shadowObj [i].SetActive (true);
					ProductDetails productDetails = child.GetComponent<ProductDetails> ();
					productDetails.ID = 592;
					ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.alpineBlackForestCake];
					productDetails.price = productUpgrade.price [productUpgrade.upgradeLevel];
					productDetails.XP = Products.BlackForestXp;
				}
			}
			break;
		case 13: 
			if (Global.IsTapasTresLechesCakeUnlock != 0) {
				if(Global.TapasTresLechesCakeCount>0){
					if(GetComponent<BoxCollider>().enabled==false){
						GetComponent<BoxCollider> ().enabled = true;
					}
					if (TapasKitchenManager.instance.refillSpecialItem != null) {
						TapasKitchenManager.instance.refillSpecialItem.SetActive (false);
					}
				}
				// TapasTresLechesCakeCount must stay within childCount for the same reason as in
				// city 0.
				for (int i = transform.childCount - Global.TapasTresLechesCakeCount; i < transform.childCount; i++) {
					GameObject child = transform.GetChild (i).gameObject;
					child.SetActive (true);
					shadowObj [i].SetActive (true);
					ProductDetails productDetails = child.GetComponent<ProductDetails> ();
					productDetails.ID = 647;
					ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.tapasTresLechesCake];
					productDetails.price = productUpgrade.price [productUpgrade.upgradeLevel];
					productDetails.XP = Products.tresLechesCakeXP;
				}
			}
			break;
		case 14: 
			if (Global.TessaractChurrosUnlocked != 0) {
				for (int i = transform.childCount - Global.TessaractChurrosCount; i < transform.childCount; i++) {
					GameObject child = transform.GetChild (i).gameObject;
					child.SetActive (true);
					shadowObj [i].SetActive (true);
					ProductDetails productDetails = child.GetComponent<ProductDetails> ();
					productDetails.ID = 674;
					ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [(int)UMProductID.tessaractChurros];
					productDetails.price = productUpgrade.price [productUpgrade.upgradeLevel];
					productDetails.XP = Products.Space_tessaractChurrosXP;
				}
			}
			break;
		}
	}

	/// <summary>
	/// Removes the delivered piece for the current city. It hides the shadow of the lowest-indexed
	/// active piece, lowers the global count, hides selectedPeace and clears it, and in some cities
	/// switches the collider off at zero stock. The shadow index is computed from the count before
	/// it is lowered, so the steps must stay in this order.
	/// </summary>
	public void ResetAfterRightDelivery(){
		switch (Global.cityID) {
		case 0:
			if (Global.SI_2_Count > 0) {
				// The shadow of the piece being taken is at childCount - count, read before the
				// decrement. With 6 children and a count of 4, that is slot 2.
				shadowObj [transform.childCount - Global.SI_2_Count].SetActive (false);
				// The count lives in Global, so the lower stock is what the next Fill, Awake or
				// any other reader sees.
				Global.SI_2_Count--;
				// selectedPeace must be non-null here; after this line it is cleared.
				selectedPeace.gameObject.SetActive (false);
				selectedPeace = null;
				// Shows the shadow under the new lowest-indexed piece. With 6 children and a count
				// now of 3 that is slot 3. At zero it is slot 0.
				if(Global.SI_2_Count==0)
					shadowObj [0].SetActive (true);
				else
					shadowObj [transform.childCount - Global.SI_2_Count].SetActive (true);
			}
			break;
		case 1:
			if (Global.ChocolateTruffleCount > 0) {
				// Every city guards on the count, so a call at zero stock changes nothing.
				shadowObj [transform.childCount - Global.ChocolateTruffleCount].SetActive (false);
				Global.ChocolateTruffleCount--;
				selectedPeace.gameObject.SetActive (false);
				selectedPeace = null;
			}			
			break;
		case 2:
			if (Global.ChurrosCount > 0) {
				shadowObj [transform.childCount - Global.ChurrosCount].SetActive (false);
				Global.ChurrosCount--;
				selectedPeace.gameObject.SetActive (false);
				selectedPeace = null;
			}
			break;
		case 3:
			if (Global.DonutCount > 0) {
				shadowObj [transform.childCount - Global.DonutCount].SetActive (false);
				Global.DonutCount--;
				selectedPeace.gameObject.SetActive (false);
				selectedPeace = null;
			}
			break;
		case 4:
			if (Global.CookiesCount > 0) {
				shadowObj [transform.childCount - Global.CookiesCount].SetActive (false);
				Global.CookiesCount--;
				selectedPeace.gameObject.SetActive (false);
				selectedPeace = null;
			}
			break;
		case 5:
			if (Global.AsianPuddingCount > 0) {
				shadowObj [transform.childCount - Global.AsianPuddingCount].SetActive (false);
				Global.AsianPuddingCount--;
				selectedPeace.gameObject.SetActive (false);
				selectedPeace = null;
			}
			break;
		case 6:
			if (Global.BBQKeyLimePieCount > 0) {
				shadowObj [transform.childCount - Global.BBQKeyLimePieCount].SetActive (false);
				Global.BBQKeyLimePieCount--;
				selectedPeace.gameObject.SetActive (false);
				selectedPeace = null;
			}
			break;
		case 7:
			if (Global.BreakfastDanishPastryCount > 0) {
				shadowObj [transform.childCount - Global.BreakfastDanishPastryCount].SetActive (false);
				Global.BreakfastDanishPastryCount--;
				selectedPeace.gameObject.SetActive (false);
				selectedPeace = null;
			}	
			// The refill plus button is enabled on every delivery in this city, whether or not a
			// piece was left.
			InGameState.instance.EnableRefillPlusButton ();
			// At zero stock the collider goes off. Fill turns it back on once the count is above
			// zero, and Awake does so when the item is also unlocked.
			if(Global.BreakfastDanishPastryCount==0 && GetComponent<BoxCollider>().enabled==true){
				GetComponent<BoxCollider> ().enabled = false;
			}
			break;
		case 8:
			if (Global.CupCakeCount > 0) {
				shadowObj [transform.childCount - Global.CupCakeCount].SetActive (false);
				Global.CupCakeCount--;
				selectedPeace.gameObject.SetActive (false);
				selectedPeace = null;
			}

			// Same rule as city 7: the collider is off at zero stock until Fill or Awake sees
			// stock again.
			if(Global.CupCakeCount==0 && GetComponent<BoxCollider>().enabled==true){
				GetComponent<BoxCollider> ().enabled = false;
			}

			break;
		case 9:
			if (Global.CakePopCount > 0) {
				shadowObj [transform.childCount - Global.CakePopCount].SetActive (false);
				Global.CakePopCount--;
				selectedPeace.gameObject.SetActive (false);
				selectedPeace = null;
			}
			// City 9 switches the collider off at zero stock, as cities 7 and 8 do.
			if(Global.CakePopCount==0 && GetComponent<BoxCollider>().enabled==true){
				GetComponent<BoxCollider> ().enabled = false;
			}
			break;
		case 10:
			if (Global.BubbleTeaFortuneCookiesCount > 0) {
				shadowObj [transform.childCount - Global.BubbleTeaFortuneCookiesCount].SetActive (false);
				Global.BubbleTeaFortuneCookiesCount--;
				selectedPeace.gameObject.SetActive (false);
				selectedPeace = null;
			}
			// City 10 is the last city whose collider is switched off here at zero stock.
			if (Global.BubbleTeaFortuneCookiesCount == 0 && GetComponent<BoxCollider> ().enabled == true) {
				GetComponent<BoxCollider> ().enabled = false;
			}
			break;
		case 11:
			if (Global.FishAndChipsCherryTratCount > 0) {
				// Cities 11 to 13 leave the collider on at zero stock; only cities 7 to 10 switch
				// it off in this method.
				shadowObj [transform.childCount - Global.FishAndChipsCherryTratCount].SetActive (false);
				Global.FishAndChipsCherryTratCount--;
				selectedPeace.gameObject.SetActive (false);
				selectedPeace = null;
			}
			break;
		case 12:
			if (Global.AlpineBlackForestCakeCount > 0) {
				shadowObj [transform.childCount - Global.AlpineBlackForestCakeCount].SetActive (false);
				Global.AlpineBlackForestCakeCount--;
				selectedPeace.gameObject.SetActive (false);
				selectedPeace = null;
			}
			break;
		case 13:
			if (Global.TapasTresLechesCakeCount > 0) {
				shadowObj [transform.childCount - Global.TapasTresLechesCakeCount].SetActive (false);
				Global.TapasTresLechesCakeCount--;
				selectedPeace.gameObject.SetActive (false);
				selectedPeace = null;
			}
			break;
		case 14:
			// Same path as cities 1 to 6: guard on the count, hide the shadow, lower the count,
			// hide the piece.
			if (Global.TessaractChurrosCount > 0) {
				shadowObj [transform.childCount - Global.TessaractChurrosCount].SetActive (false);
				Global.TessaractChurrosCount--;
				selectedPeace.gameObject.SetActive (false);
				selectedPeace = null;
			}
			break;
		}
	}
}
