/*
 * Builds the empty save structures for the game. DefineSize allocates every per-city record in
 * allGameData, plus the level-star, achievement and challenge arrays in both allGameData and
 * pBGameData. It sizes each array from the lengths of the upgrade, mission and achievement tables
 * held by UpgradeManager, MissionSystemManager, CustomAchievementsManager and Global.
 * InitializeCity does the same for one city, filling either the city record or the
 * saveCityAfterBubbleTeaForPB record depending on the index. Both methods only create arrays of
 * the right length, so those tables must already have their final lengths before either runs.
 * OnClickConfirm closes the cloud sync pop-up and then either syncs or loads, according to the
 * option stored on GoogleCloudSave.
 */
using UnityEngine;

public class GameData : MonoBehaviour
{
	/// <summary>
	/// Awake sets this on every instance that wakes, so the last GameData to wake is the one other
	/// code reaches through it.
	/// </summary>
	public static GameData instance;
	/// <summary>
	/// DefineSize writes into this record's fields without creating the record itself, so it must
	/// already be non-null when DefineSize runs.
	/// </summary>
	public AllGameData allGameData;
	/// <summary>
	/// DefineSize gives this second record its own star, unlocked-level, unlocked-city, achievement
	/// and challenge arrays, but no per-city kitchen or mission arrays.
	/// </summary>
	public PBGameData pBGameData;

	/// <summary>
	/// Raised only at the end of DefineSize, after the loop has finished. Nothing here clears it,
	/// so once set it stays true for the rest of the run.
	/// </summary>
	public static bool isAllGameDataInit;

	//Actual data gets converted to this string and saved to server in case of iOS.
	public int objectDataLengthForIOS;
	public string serverDataForIOS;

	/// <summary>
	/// Replaced by a fresh SaveCityForPB on each InitializeCity call. Its arrays are filled only
	/// for city indices 0 to 11.
	/// </summary>
	public SaveCityForPB city;

	/// <summary>
	/// Also replaced on each InitializeCity call. Only indices 12 to 14 give it arrays, so for any
	/// lower index it stays an object with no arrays.
	/// </summary>
	public SaveCityAfterBubbleTeaForPB saveCityAfterBubbleTeaForPB;

	void Awake()
	{
		instance = this;
		// DontDestroyOnLoad keeps this object alive across scene loads, so the save arrays sized
		// once here are still available in later scenes.
		DontDestroyOnLoad(this);
	}

	/// <summary>
	/// Allocates arrays only, and every element stays at its default value until other code fills
	/// it. Calling it again replaces all these arrays, which drops whatever they held before.
	/// </summary>
	public void DefineSize()
	{
		// The city count follows the length of Global.citiesUnlocked, the same length used for
		// pBGameData.citiesUnlocked below, so the two records stay index-aligned per city.
		allGameData.city = new SaveCity[Global.citiesUnlocked.Length];
		allGameData.starsInEachLevel = new int[Global.starsAchievedPerLevel.Length];
		allGameData.saveCityAchievements = new SaveCityAchievements[CustomAchievementsManager.achIDs.Length];

		// pBGameData keeps unlocked cities as bools and the latest unlocked level per city, sized
		// from Global.citiesUnlocked and Global.latestLevelUnlocked respectively.
		pBGameData.starsInEachLevel = new int[Global.starsAchievedPerLevel.Length];
		pBGameData.latestLevelUnlockedPerCity = new int[Global.latestLevelUnlocked.Length];
		pBGameData.citiesUnlocked = new bool[Global.citiesUnlocked.Length];
		pBGameData.saveCityAchievements = new SaveCityAchievements[CustomAchievementsManager.achIDs.Length];

		// The challenge timer flags are a fixed 24 entries in both records rather than being
		// derived from any table, so they do not change with the city or level counts.
		allGameData.isChallangedtimerEnd = new bool[24];
		pBGameData.isChallangeTimerEnd = new bool[24];

		// Each pass first gives the slot a fresh SaveCity and then sizes its arrays. The switch
		// covers indices 0 to 14, so any higher index would keep a SaveCity with no arrays.
		for (int i = 0; i < Global.citiesUnlocked.Length; i++) {
			allGameData.city[i] = new SaveCity();

			// The check runs after the slot is created. So when i first exceeds
			// Global.totalCitiesImplemented, that slot holds an empty SaveCity, the loop ends, and
			// every later slot stays null. Example: with 15 slots and a total of 5, slots 0 to 5
			// are sized, slot 6 is empty, and slots 7 to 14 are null.
			if (i > Global.totalCitiesImplemented)
				break;

			switch (i) {
			// City 0 is sized from the one-dimensional upgrade tables and missIDs, and its
			// exteriorUpgrades length comes from interiorUpgradeLevel.
			case 0:
				allGameData.city [i].appliances = new SaveKitchenAppliances[UpgradeManager.applianceUpgradeLevel.Length];
				allGameData.city [i].products = new SaveKitchenProducts[UpgradeManager.productUpgradeLevel.Length];
				allGameData.city [i].ingredients = new SaveKitchenIngredients[UpgradeManager.ingredientUpgradeLevel.Length];
				allGameData.city [i].exteriorUpgrades = new SaveExteriorUpgrades[UpgradeManager.interiorUpgradeLevel.Length];
				allGameData.city [i].cityMissions = new SaveCityMissions[MissionSystemManager.missIDs.Length];
				break;

			// From city 1 on, the appliance, product and ingredient counts are the second
			// dimension (GetLength(1)) of shared two-dimensional tables, so every later city gets
			// the same three counts. Exterior upgrades use that city's own exteriorUpgradePerCity
			// entry. Missions use the city's own ID array, from miss2IDs for index 1 up to
			// miss15IDs for index 14.
			case 1:
				allGameData.city [i].appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
				allGameData.city [i].products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
				allGameData.city [i].ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
				allGameData.city [i].exteriorUpgrades = new SaveExteriorUpgrades[UpgradeManager.exteriorUpgradePerCity [i].interiorUpgrade.Length];
				allGameData.city [i].cityMissions = new SaveCityMissions[MissionSystemManager.miss2IDs.Length];
				break;

			case 2:
				allGameData.city [i].appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
				allGameData.city [i].products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
				allGameData.city [i].ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
				allGameData.city [i].exteriorUpgrades = new SaveExteriorUpgrades[UpgradeManager.exteriorUpgradePerCity [i].interiorUpgrade.Length];
				allGameData.city [i].cityMissions = new SaveCityMissions[MissionSystemManager.miss3IDs.Length];
				break;

			case 3:
				allGameData.city [i].appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
				allGameData.city [i].products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
				allGameData.city [i].ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
				allGameData.city [i].exteriorUpgrades = new SaveExteriorUpgrades[UpgradeManager.exteriorUpgradePerCity [i].interiorUpgrade.Length];
				allGameData.city [i].cityMissions = new SaveCityMissions[MissionSystemManager.miss4IDs.Length];
				break;

			case 4:
				allGameData.city [i].appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
				allGameData.city [i].products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
				allGameData.city [i].ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
				allGameData.city [i].exteriorUpgrades = new SaveExteriorUpgrades[UpgradeManager.exteriorUpgradePerCity [i].interiorUpgrade.Length];
				allGameData.city [i].cityMissions = new SaveCityMissions[MissionSystemManager.miss5IDs.Length];
				break;

			case 5:
				allGameData.city [i].appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
				allGameData.city [i].products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
				allGameData.city [i].ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
				allGameData.city [i].exteriorUpgrades = new SaveExteriorUpgrades[UpgradeManager.exteriorUpgradePerCity [i].interiorUpgrade.Length];
				allGameData.city [i].cityMissions = new SaveCityMissions[MissionSystemManager.miss6IDs.Length];
				break;

			case 6:
				allGameData.city [i].appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
				allGameData.city [i].products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
				allGameData.city [i].ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
				allGameData.city [i].exteriorUpgrades = new SaveExteriorUpgrades[UpgradeManager.exteriorUpgradePerCity [i].interiorUpgrade.Length];
				allGameData.city [i].cityMissions = new SaveCityMissions[MissionSystemManager.miss7IDs.Length];
				break;

			case 7:
				allGameData.city [i].appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
				allGameData.city [i].products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
				allGameData.city [i].ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
				allGameData.city [i].exteriorUpgrades = new SaveExteriorUpgrades[UpgradeManager.exteriorUpgradePerCity [i].interiorUpgrade.Length];
				allGameData.city [i].cityMissions = new SaveCityMissions[MissionSystemManager.miss8IDs.Length];
				break;

			case 8:
				allGameData.city [i].appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
				allGameData.city [i].products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
				allGameData.city [i].ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
				allGameData.city [i].exteriorUpgrades = new SaveExteriorUpgrades[UpgradeManager.exteriorUpgradePerCity [i].interiorUpgrade.Length];
				allGameData.city [i].cityMissions = new SaveCityMissions[MissionSystemManager.miss9IDs.Length];
				break;

			case 9:
				allGameData.city [i].appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
				allGameData.city [i].products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
				allGameData.city [i].ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
				allGameData.city [i].exteriorUpgrades = new SaveExteriorUpgrades[UpgradeManager.exteriorUpgradePerCity [i].interiorUpgrade.Length];
				allGameData.city [i].cityMissions = new SaveCityMissions[MissionSystemManager.miss10IDs.Length];
				break;

			case 10:
				allGameData.city [i].appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
				allGameData.city [i].products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
				allGameData.city [i].ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
				allGameData.city [i].exteriorUpgrades = new SaveExteriorUpgrades[UpgradeManager.exteriorUpgradePerCity [i].interiorUpgrade.Length];
				allGameData.city [i].cityMissions = new SaveCityMissions[MissionSystemManager.miss11IDs.Length];
				break;

			case 11:
				allGameData.city [i].appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
				allGameData.city [i].products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
				allGameData.city [i].ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
				allGameData.city [i].exteriorUpgrades = new SaveExteriorUpgrades[UpgradeManager.exteriorUpgradePerCity [i].interiorUpgrade.Length];
				allGameData.city [i].cityMissions = new SaveCityMissions[MissionSystemManager.miss12IDs.Length];
				break;

			case 12:
				allGameData.city [i].appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
				allGameData.city [i].products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
				allGameData.city [i].ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
				allGameData.city [i].exteriorUpgrades = new SaveExteriorUpgrades[UpgradeManager.exteriorUpgradePerCity [i].interiorUpgrade.Length];
				allGameData.city [i].cityMissions = new SaveCityMissions[MissionSystemManager.miss13IDs.Length];
				break;

			case 13:
				allGameData.city [i].appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
				allGameData.city [i].products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
				allGameData.city [i].ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
				allGameData.city [i].exteriorUpgrades = new SaveExteriorUpgrades[UpgradeManager.exteriorUpgradePerCity [i].interiorUpgrade.Length];
				allGameData.city [i].cityMissions = new SaveCityMissions[MissionSystemManager.miss14IDs.Length];
				break;

			case 14:
				allGameData.city [i].appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
				allGameData.city [i].products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
				allGameData.city [i].ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
				allGameData.city [i].exteriorUpgrades = new SaveExteriorUpgrades[UpgradeManager.exteriorUpgradePerCity [i].interiorUpgrade.Length];
				allGameData.city [i].cityMissions = new SaveCityMissions[MissionSystemManager.miss15IDs.Length];
				break;
			}

		}

		// Raised only after the loop has run, so the flag never reports true part-way through
		// sizing.
		isAllGameDataInit = true;
	}

	//Initialize any single city instead of initializing all 15 at a time
	public void InitializeCity(int cityIndex)
	{
		if (city != null)
		{
			city = null;
		}

		// city is replaced here whether or not it held an object, so arrays from a previous call
		// are dropped rather than reused.
		city = new SaveCityForPB();
		// Both records are rebuilt on every call. Whichever one the index does not fill is left as
		// an empty object instead of keeping the previous city's arrays.
		saveCityAfterBubbleTeaForPB = null;
		saveCityAfterBubbleTeaForPB = new SaveCityAfterBubbleTeaForPB ();

		// Indices 0 to 11 fill city, and 12 to 14 fill saveCityAfterBubbleTeaForPB; any other
		// value leaves both empty. The sizes match those in DefineSize, except that exterior
		// upgrades are held here as a string array named interiorUpgrade.
		switch (cityIndex) {
		case 0:
			// Like DefineSize, city 0 reads the one-dimensional tables, while every later index
			// reads the second dimension of the shared tables plus its own exterior and mission
			// lengths.
			city.appliances = new SaveKitchenAppliances[ UpgradeManager.applianceUpgradeLevel.Length ];
			city.products = new SaveKitchenProducts[ UpgradeManager.productUpgradeLevel.Length ];
			city.ingredients = new SaveKitchenIngredients[ UpgradeManager.ingredientUpgradeLevel.Length ];
			city.interiorUpgrade = new string[ UpgradeManager.interiorUpgradeLevel.Length ];
			city.cityMissions = new SaveCityMissions[MissionSystemManager.missIDs.Length];
			break;

		case 1:
			city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
			city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
			city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
			city.interiorUpgrade = new string[ UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length ];
			city.cityMissions = new SaveCityMissions[MissionSystemManager.miss2IDs.Length];
			break;

		case 2:
			city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
			city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
			city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
			city.interiorUpgrade = new string[ UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length ];
			city.cityMissions = new SaveCityMissions[MissionSystemManager.miss3IDs.Length];
			break;

		case 3:
			city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
			city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
			city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
			city.interiorUpgrade = new string[ UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length ];
			city.cityMissions = new SaveCityMissions[MissionSystemManager.miss4IDs.Length];
			break;

		case 4:
			city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
			city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
			city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
			city.interiorUpgrade = new string[ UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length ];
			city.cityMissions = new SaveCityMissions[MissionSystemManager.miss5IDs.Length];
			break;

		case 5:
			city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
			city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
			city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
			city.interiorUpgrade = new string[ UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length ];
			city.cityMissions = new SaveCityMissions[MissionSystemManager.miss6IDs.Length];
			break;

		case 6:
			city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
			city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
			city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
			city.interiorUpgrade = new string[ UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length ];
			city.cityMissions = new SaveCityMissions[MissionSystemManager.miss7IDs.Length];
			break;

		case 7:
			city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
			city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
			city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
			city.interiorUpgrade = new string[ UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length ];
			city.cityMissions = new SaveCityMissions[MissionSystemManager.miss8IDs.Length];
			break;

		case 8:
			city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
			city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
			city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
			city.interiorUpgrade = new string[ UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length ];
			city.cityMissions = new SaveCityMissions[MissionSystemManager.miss9IDs.Length];
			break;

		case 9:
			city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
			city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
			city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
			city.interiorUpgrade = new string[ UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length ];
			city.cityMissions = new SaveCityMissions[MissionSystemManager.miss10IDs.Length];
			break;

		case 10:
			city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
			city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
			city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
			city.interiorUpgrade = new string[ UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length ];
			city.cityMissions = new SaveCityMissions[MissionSystemManager.miss11IDs.Length];
			break;

		case 11:
			city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
			city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
			city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
			city.interiorUpgrade = new string[ UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length ];
			city.cityMissions = new SaveCityMissions[MissionSystemManager.miss12IDs.Length];
			break;

		case 12:
			// From index 12 the same sizes go into saveCityAfterBubbleTeaForPB instead, so for
			// these three cities the city record stays without arrays.
			saveCityAfterBubbleTeaForPB.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
			saveCityAfterBubbleTeaForPB.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
			saveCityAfterBubbleTeaForPB.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
			saveCityAfterBubbleTeaForPB.interiorUpgrade = new string[ UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length ];
			saveCityAfterBubbleTeaForPB.cityMissions = new SaveCityMissions[MissionSystemManager.miss13IDs.Length];
			break;

		case 13:
			saveCityAfterBubbleTeaForPB.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
			saveCityAfterBubbleTeaForPB.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
			saveCityAfterBubbleTeaForPB.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
			saveCityAfterBubbleTeaForPB.interiorUpgrade = new string[ UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length ];
			saveCityAfterBubbleTeaForPB.cityMissions = new SaveCityMissions[MissionSystemManager.miss14IDs.Length];
			break;

		case 14:
			saveCityAfterBubbleTeaForPB.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength (1)];
			saveCityAfterBubbleTeaForPB.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength (1)];
			saveCityAfterBubbleTeaForPB.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength (1)];
			saveCityAfterBubbleTeaForPB.interiorUpgrade = new string[ UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length ];
			saveCityAfterBubbleTeaForPB.cityMissions = new SaveCityMissions[MissionSystemManager.miss15IDs.Length];
			break;
		}

	}

	/// <summary>
	/// Clears GooglePlayServices.isResetDone and hides resetSyncPopUp before acting on
	/// syncOptionChosen, so the pop-up closes whatever option was chosen.
	/// </summary>
	public void OnClickConfirm()
	{
		GooglePlayServices.isResetDone = false;

		GoogleCloudSave.instance.resetSyncPopUp.SetActive( false );

		// Option 1 starts GoogleCloudSave.SyncData. Option 2 skips syncing and moves on to the
		// next scene. Any other value only closes the pop-up and clears the flag.
		switch( GoogleCloudSave.instance.syncOptionChosen )
		{
		case 1:
			GoogleCloudSave.instance.SyncData();
			break;

		case 2:
			// isLoadCalled is set before LoadNextScene, so the flag is already true while that
			// call runs.
			GooglePlayServices.isLoadCalled = true;
			ServerDataHandler.instance.LoadNextScene();
			break;
		}
	}
}
