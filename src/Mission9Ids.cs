/*
 * Mission goals numbered 0 to 18 in declaration order, many naming waffles, syrups, milkshakes and
 * cupcakes that appear in the WaffleStreet blocks of the ingredient and product enums.
 */
using UnityEngine;

public enum Mission9Ids
{
    UpgradeChocolateOrStrawberryOrBlueBerryOnce,
    Make150IceCreamDishes,
    CompleteLevel10Using1TabelTop,
    UpgradeAllExteriorOnce,
    UnlockAllTableTops,
    Serve3WafflesIn3Seconds,
    BuyUpgradeThatIncreasesTips,
    FullyUpgradeWaffles,
    Serve50VanillaMilkshakes,
    Serve3RedVelvetHotChocolateIn3Seconds,
    Make3WafflesIn7Seconds,
    FullyUpgradeDomePlates,
    FillAllDomePlatesWithWaffles,
    FullyUpgradeStrawberryBlueberryAndChocolateSyrups,
    Serve50Cupcakes,
    Make500Waffles,
    Make1000Waffles,
    FullyUpgradeIngredientsAndAppliances,
    FullyUpgradeAllExteriorItems,
}
