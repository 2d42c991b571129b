/*
 * Declares the game's enums for drop modes, animation kinds, city slots, customer moods,
 * achievement IDs, combo chains, ad status, ad placements and buyer frequency. Each member's
 * integer value is its position, starting at 0. Inserting or reordering members therefore
 * renumbers every later member, which matters wherever values are stored or compared as integers.
 */
using UnityEngine;

public enum DropType
{
    /// <summary>
    /// EASYDROP is 0 and therefore the default value.
    /// </summary>
    EASYDROP,
    ZERODROP,
    DEFAULTDROP
}
public enum AnimationType
{
    ScaleSize,
    EnableDisable,
}

public enum CityStateID
{
    CITY0,
    CITY1,
    CITY2,
    CITY3,
    CITY4,
    CITY5,
    CITY6,
    CITY7,
    CITY8,
    CITY9,
    CITY10,
    CITY11,
    CITY12,
    CITY13,
    CITY14,
    CITY15,
    CITY16,
    CITY17,
    CITY18,
    CITY19,
    CITY20,
    CITY21,
    CITY22,
    CITY23,
    /// <summary>
    /// CITYn has the value n, so NOWHERE, which follows CITY23, is 24.
    /// </summary>
    NOWHERE
}
public enum CustomerMoods
{
    /// <summary>
    /// NULL is 0, so an unassigned CustomerMoods field holds NULL.
    /// </summary>
    NULL,
    NORMAL,
    NOEXPRESSION,
    DISAPPOINTED,
    ANGRY,
    FURIOUS,
};


public enum GPAchievementID
{
    /// <summary>
    /// Many names here also appear in CustomAchievementsIDs at different positions. Converting
    /// between the two enums by integer pairs unrelated achievements, and converting by name works
    /// only for names both enums declare.
    /// </summary>
    complete15LevelsWithoutBurningDishInARow,
    loseTotal50Customers,
    complete5LevelsWithoutBurningDishInARow,
    earn1000CoinsInTips,
    serve50CustomersWithSpectacles,
    dontLoseAnyCustomerFor7LevelsInARow,
    playFor1HourStraight,
    discardAnyDishWhileYouHave0CoinsInALevel,
    serveACustomers,    


    burn100Dishes,
    earn3000CoinsInTips,


    serve200CupsOfCoffee,
    serve700Customers,
    serve500CupsOfCoffee,

    completeEveryLevelInPastaStreetWith3Stars,
    serve1500Customers,

    earn1000CoinsFromCompletedTasks,


    spend50Gems,
    spend10000CoinsOnUpgrades,
    spend25000CoinsOnUpgrades,
    reachExperienceLevel10,
    reachExperienceLevel20,
    reachExperienceLevel30,
    earn5000CoinsFromDailyReward,
    complete21LevelsWithoutLosingACustomer,
    playTheGame10DaysInARow,
    complete20LevelsInADay,

    Earn20000Coins,
    earn200MoreCoinsThanTheTargetScore,

    discard10DishesIntoTheRecycleBinInOneLevel,
    serve4CustomerIn3Secs,
    loseALevel3TimesInARow,

    complete30LevelsWithoutBurningDishInARow,
    collect10GemsFromDailyRewards,

    completeWithoutMakingAnyOfMainDish,


    spent50000CoinsOnUpgrades,
    serve5000Customers,
    serve3000Drinks,
    completeAllLevelInPizzaStreetWith3Stars,
    unlock1AdditionalLocation,
    buy6Speakers,
    throwAwayFood,
    leaveBurntMeal,
    spend200000CoinsOnUpgrades,
    earn1000000Coins,
    earn5000CoinsForCompletedMissions,
    fullyUpgradeThreeFoodTrucks,
    earn500XpFromSingleUpgrade,
    Spend2000diamonds,
    Earn100000tips,
    CompleteAllLevelsInTexMexStreetWith3Stars,
    CompleteAllLevelsInBakerStreetWith3Stars,
    Complete200Levels,
    Earn10000CoinsForCompletedMissions,
    FullyUpgradeFiveFoodTrucks,
    CompleteAllLevelsinSandwichStreetWith3Stars,
    CompleteAllLevelsInAsianStreetWith3Stars,
    Complete250LevelsWith3Stars,
    fullyUpgradeSevenFoodTrucks,
    unlock6AdditionalLocation,
    /// <summary>
    /// Declared last, so its integer value equals the number of members before it; each member
    /// added ahead of it raises that value by one.
    /// </summary>
    alwayLastDefaultAchievement
}

public enum CustomAchievementsIDs
{
    /// <summary>
    /// serveACustomers is 0 here but 8 in GPAchievementID.
    /// </summary>
    serveACustomers,
    dontLoseASingleCustomerForAny7LevelsInARow,
    serve50CustomersWithSpectacles,
    complete15LevelsInARowWithoutBurningDish,   
    collectATotalOf100CoinsInTipsFromCustomers,   
    serve75CupsOfCoffee,
    reachExperienceLevel10,
    complete30LevelsInARowWithoutBurningDish,
    completeEveryLevelInPastaStreetWith3Stars,
    earn500CoinsFromCompletedTasks,
    serve700Customers,
    reachExperienceLevel20,

    complete5LevelsWithoutLosingACustomer,

    reachExperienceLevel30,
    serve1000CupsOfCoffee,

    complete21LevelsWithoutLosingACustomer,
    serve1500Customers,
    lose50Customers,
    spend10000CoinsOnUpgrades,



    burn100Dishes,
    earn50000Coins,
    Earn10000CoinsInTips,
    playTheGame10DaysInARow,
    playFor1HourStraight,
    complete20LevelsInADay,
    fullyUpgradeYourFoodTruck,
    earn200MoreCoinsThanTheTargetScore,
    spend20Gems,
    spend50Gems,
    discard10DishesIntoTheRecycleBinInOneLevel,
    serve4CustomerIn3Secs,
    loseALevel3TimesInARow,
    get5000CoinsJustFromDailyReward,
    get10GemsJustFromDailyRewards,
    spent50000CoinsOnUpgrades,
    serve5000Customers,
    serve3000Drinks,
    completeAllLevelInPizzaStreetWith3Stars,
    unlock1AdditionalLocation,
    buy6Speakers,
    throwAwayFood,
    leaveBurntMeal,
    spend200000CoinsOnUpgrades,
    earn1000000Coins,
    earn5000CoinsForCompletedMissions,
    fullyUpgradeThreeFoodTrucks,
    earn500XpFromSingleUpgrade,
    Spend2000diamonds,
    Earn100000tips,
    CompleteAllLevelsInTexMexStreetWith3Stars,
    CompleteAllLevelsInBakerStreetWith3Stars,
    Complete200Levels,
    Earn10000CoinsForCompletedMissions,
    FullyUpgradeFiveFoodTrucks,
    CompleteAllLevelsinSandwichStreetWith3Stars,
    CompleteAllLevelsInAsianStreetWith3Stars,
    Complete250LevelsWith3Stars,
    fullyUpgradeSevenFoodTrucks,
    unlock6AdditionalLocation,
}

public enum ComboType
{
    /// <summary>
    /// NoCombo is 0 and is thus the default; Default is a separate member with the value 7.
    /// </summary>
    NoCombo,
    SingleCoinChain,
    DoubleCoinChain,
    TripleCoinChain,
    SingleGemChain,
    DoubleGemChain,
    TripleGemChain,
    Default
}

public enum AdStatus{
	/// <summary>
	/// default(AdStatus) is available, not Default, because available is 0; Default is 3.
	/// </summary>
	available ,
	unavailable ,
	limitOver,
	Default
}

public enum AdPlacement{

	/// <summary>
	/// Level_Earning_Booster is 0, so an unset AdPlacement reads as it rather than as Default,
	/// which is 5.
	/// </summary>
	Level_Earning_Booster,
	Free_Coins,
	Exterior_Upgrade_Speedup,
    Free_Spin,
    Capped_TV,
	Default
}

public enum BuyerFrequency
{
	/// <summary>
	/// Values run from 0 to 3 in declaration order: HighFrequency, LowVolume, MediumVolume,
	/// HighVolume.
	/// </summary>
	HighFrequency,
	LowVolume,
	MediumVolume,
	HighVolume
}
