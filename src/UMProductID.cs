/*
 * Identifies side products per city in comment-marked blocks, and every block after the first
 * restarts at 0, so coffee, pizzaLemonIcedTea and strawberrySmoothie all equal 0. A value names a
 * product only together with its city, and ToString on a shared value may return another block's
 * name.
 */
using UnityEngine;

public enum UMProductID
{
    //for pasta
    coffee,
    garlicBread,
    lemonIcedTea,
    peachIcedTea,
    Bruschetta,
    cheeseCake,

    //for Pizza
    pizzaLemonIcedTea = 0,
    chickenWings,
    chocolateTruffle,


    //for mexican
    strawberrySmoothie = 0,
    corn,
    churros,

    //for cake
    hotChocolate = 0,
    waffles,
    donuts,

    //for sandwich
    sandwichCola = 0,
    sandwichSoup,
    sandwichCookies,

    //for asian
    asianGreenTea = 0,
    asianDumpling,
    asianPudding,

    //for bbq
    MiniKeyLimePie = 0,
    Lollipop,
    Mugs,
    CottonCandy,
    Caps,

    //for breakfast
    DanishPastry = 0,
    PanCake,
    Orangejuice,

    //for WaffleStreet
    redVelvetHotChocolate = 0,
    vanillaMilkshake,
    chocolateMilkshake,
    Cupcake,


    //for IcecreamStreet
    spearmintSmootie = 0,
    roseSmoothie,
    forestBerrySmoothie,
    cakePop,

    //for bubbletea
    bubbleTeaBalloon = 0,
    bubbleTeaCups,
    bubbleTeaLollipop,
    bubbleTeaPretzel,
    bubbleTeaPopcorn,
    bubbleTeaFortuneCookies,

    //for fishandchips
    fishAndChipsCider = 0,
    fishAndChipsCrumpets,
    fishAndChipsCherryBakewellTarts,

    //Alpine
    alpineShorle = 0,
    alpineFondue,
    alpineBlackForestCake,

    //for tapas
    tapasCucumberFresca = 0,
    tapasPineapleFresca,
    tapasTamarindFresca,
    tapasWatermelonFresca,
    tapasTresLechesCake,

    //for space
    neutronZing = 0,
    spaceKabab,
    tessaractChurros
}
