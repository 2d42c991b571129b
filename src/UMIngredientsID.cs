/*
 * Identifies ingredients per city in comment-marked blocks, and every block after the first
 * restarts its numbering at 0. Values therefore repeat across blocks, and a member's number has
 * meaning only together with its city; ToString on a shared value may yield another city's name.
 * Position inside a block fixes the value, so inserting a member renumbers only the rest of that
 * block, because the next block resets anyway.
 */
using UnityEngine;

public enum UMIngredientsID
{
    //for pasta
    pasta,
    redSauce,
    Cheese,
    Olive,
    WhitePasta,
    WhiteSauce,
    Basil,

    //for pizza
    roundPizzaBase = 0,
    squarePizzaBase,
    trianglePizzaBase,
    pizzaCheese,
    pizzaOlive,
    pizzaPeperoni,
    pizzaJalapeno,

    //for mexican
    quesadilla = 0,
    chickenSteak,
    chimiChanga,
    sourCream,
    salad,
    rice,



    //for cake
    squareCakeBase = 0,
    roundCakeBase,
    butterCream,
    glaze,
    strawberry,
    pineapple,
    cherry,
    kiwi,

    //for sandwich
    sandwichBread = 0,
    sandwichCheese,
    sandwichAvocado,
    sandwichTomato,
    sandwichLettuce,
    sandwichHam,
    sandwichOnion,

    //for asian
    asianTofu = 0,
    asianFish,
    asianSteak,
    asianBokChoy,
    asianSoyGravy,
    asianNoodles,

    //for bbq
    bbqPorkChops = 0,
    bbqMashedPotato,
    bbqHushPuppies,
    bbqGrilledCorn,
    bbqRootBeer,
    bbqGrilledZucchhini,
    bbqMacCheese,
    bbqArtisanBread,
    bbqBakedBeans,
    bbqCornDog,

    //for breakfast
    breakfastEgg = 0,
    breakfastFriedTomatoes,
    breakfastToast,
    breakfastBacon,
    breakfastSausage,
    breakfastBakedbeans,

    //for WaffleStreet
    waffle = 0,
    chocolateSyrup,
    banana,
    waffleStreetStrawberry,
    blackberries,
    strawberrySyrup,
    mapleSyrup,
    icecream,
    blueberrySyrup,

    //for IcecreamStreet
    candyFlossCone = 0,
    lavenderIcecream,
    sourPatch,
    raspberryIcecream,
    toffeePopcorn,
    caramelIcecream,
    waferCigar,
    matchaIcecream,
    chocotaleCandy,
    crystalizedFlower,

    //for bubbletea
    bubbleTeaWhippedCream = 0,
    bubbleTeaLimeAndMatcha,
    bubbleTeaTaroAndLavender,
    bubbleTeaCoconutAndVanilla,
    bubbleTeaMangoAndPassionFruit,
    bubbleTeaFruitGarnish,
    bubbleTeaBlackberryAndBlueberry,
    bubbleTeaStrawberryAndRaspberry,

    //for fishandchips
    fishAndChipsKetchup = 0,
    fishAndChipsCod,
    fishAndChipsHandCutChips,
    fishAndChipsMustard,
    fishAndChipsMushyBeans,
    
    //for alpine
    alpineSausage = 0,
    alpinePretzelBun,
    aplinePotatoSkin,
    alpineKetchup,
    alpineMustardSauce,
    alpineSauerkraut,
    alpineRosti,
    alpineCheese,
    alpineCurrySauce,
    
    //for tapas
    tapasCalamari = 0,
    tapasPatatasBravas,
    tapasMarinatedOlive,
    tapasLemonSlice,
    tapasChorizo,
    tapasPadronPepper,
    tapasChilliAioli,
    tapasBechamelSauce,
    tapasCroquette,


    //for space
    StarSteak = 0,
    GrilledSpaceCrab,
    AstroBurrito,
    RanceSauce,
    SpaceSalad,
    WhiteRiceWithChopStick

}
