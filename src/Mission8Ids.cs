/*
 * Mission goals numbered 0 to 22 in declaration order, many tied to items in the breakfast blocks
 * of the appliance and ingredient enums: egg pan, bacon and sausage pans, juice mixer and
 * pancakes.
 */
using UnityEngine;

public enum Mission8Ids
{
    /// <summary>
    /// Values are implicit, so a goal added anywhere but the end changes the number of every goal
    /// after it.
    /// </summary>
    Serve4WomenInARow,
    Serve2CustomerIn1Sec,
    DontLoseASingleCustomerDuringALevel,
    UpgradeYourEggPanAtleastOnce,
    PurchaseAnExtraTabletopSpace,
    UpgradeYourJuicMixerAtleastOnce,
    Serve2EggIn3Seconds,
    UpgradeYourBaconFryPanAtleastOnce,
    Serve2PancakesIn7Seconds,
    Serve2GlassesOfJuiceIn2Seconds,
    DontLeaveTheEggPanEmptyForMoreThan6SecondsThroughoutLevel,
    KeepSausageOnTheFoodWarmerForExactly5Seconds,
    UpgradeYourSausagePanAtleastOnce,
    DontLeaveASingleCustomerSadDuringALevel,
    UpgradePlatesToAtleastOnce,
    FillTheWholeTabletopWithDifferentDishes,
    Upgrade5Ingredients,
    PurchaseAnUpgradeThatIncreasesTips,
    Serve4SausagesIn6Seconds,
    Serve100Pancakes,
    UseUpto1000Ingredients,
    Purchase15ExteriorUpgrades,
    CollectCoinsFrom5CustomersUnder5Seconds
}
