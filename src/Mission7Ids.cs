/*
 * Mission goals numbered 0 to 19 in declaration order, several of them about the grill, root beer
 * dispenser and pork chops listed in the bbq blocks of the appliance and ingredient enums.
 */
using UnityEngine;
public enum Mission7Ids
{
    /// <summary>
    /// No member has an explicit value, so inserting or reordering members renumbers every goal
    /// after the change.
    /// </summary>
    DontLoseASingleCustomerInAlevel,
    CollectTipFromEachCustomerInALevel,
    Serve25DishesWithPorkChop,
    UpgradeYourGrillToLevel1,
    UpgradeEveryItemInYourKitchenAtLeastOnce,
    UpgradeAny3DifferentIngredientsAtleastOnce,
    Serve2PortionsOfPorkChopsAndGrilledZucchiniIn10Seconds,
    UpgradeEveryItemInYourExteriorAtleastOnce,
    Serve100DishesWithPorkChop,
    UpgradeYourDartboardToLevel2,
    UpgradeYourRootBeerDispenserToLevel3,
    Serve3RootBeersIn6Seconds,
    DontLoseAnyCustomersFor5LevelsInARow,
    Serve500DishesWithPorkChop,
    UpgradeEveryItemInYourKitchenUpgradesTwice,
    UpgradeEveryItemInYourExteriorUpgradesTwice,
    Serve3CornDogsIn6Seconds,
    Serve3MacnCheeseIn6Seconds,
    FullyUpgradeAllKitchenItems,
    FullyUpgradeAllExteriorItems
}
