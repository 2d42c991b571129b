/// <summary>
/// Identifies upgradeable appliances per city in comment-marked blocks, and every block after the
/// first resets to 0, so numbering restarts in each. Values therefore repeat across cities: plates,
/// pizzaPlates and mexicanTabletop all equal 0, and BreadOven, pizzaOven and mexicanPlates all
/// equal 3. An ID alone cannot tell cities apart, so the city must be known alongside it, and a
/// switch with case labels from two blocks that share a value will not compile. Turning a shared
/// value back into a name with ToString or Enum.GetName may return any member holding that value.
/// </summary>
public enum UMApplianceID
{
    //for pasta
    plates,
    saucePan,
    ExpressoMachine,
    BreadOven,
    WhitePastaPlates,
    WhiteSaucePan,
    FoodWarmer,

    //for pizza
    pizzaPlates = 0,
    chickenFryer,
    lemonTeaDispenser,
    pizzaOven,

    //for mexican
    mexicanTabletop = 0,
    quesdillaPan,
    smoothieDispenser,
    mexicanPlates,
    hotPlates,
    chickenSteakPan,
    chimiChangaPan,
    cornGrill,

    //for cake
    squareCakeTableTop = 0,
    roundCakeTableTop,
    cakeOven,
    waffleMaker,
    hotChocolateDispenser,

    //for sandwich
    sandwichColaDispencer = 0,
    sandwichStove,
    sandwichTabletop,
    sandwichSoupPot,


    //for asian
    asianTeaPot = 0,
    asianTableTop,
    asianPlates,
    asianTofuPan,
    asianFishPan,
    asianDumplingOven,
    asianSteakPan,

    //for bbq
    bbqGrill = 0,
    tableTopPorkChops,
    platesPorkChops,
    tray,
    rootBeerDispenser,
    macNCheeseOven,
    cornDogFryer,

    //for breakfast
    breakfastjuicemixer = 0,
    breakfastEggPan,
    breakfastTabletop,
    breakfastPlates,
    breakfastHotPlates,
    breakfastBaconFryPan,
    breakfastPancakeMaker,
    breakfastsausagePan,

    //for  WaffleStreet
    redVelvetHotChocolateDispenser = 0,
    city9WaffleMaker,
    waffleStreetPlates,
    waffleStreetTabletop,
    waffleStreetStorageCabinet,
    
    
    //for  icecreamStreet
    icecreamMaker = 0,
    candyFlossMaker,
    fridge,
    smoothieDispenserIcecreamStreet,


    //for  bubbletea
    bubbleTeaBlender = 0,
    bubbleTeaGlass,
    bubbleTeaTabletop,
    bubbleTeaBobaSteamer,
    bubbleTeaPretzelOven,

    //for fishandchips
    fishAndChipsCiderDispenser = 0,
    fishAndChipsPlates,
    fishAndChipsTableTop,
    fishAndChipsSkilletPan,
    fishAndChipsBeerBatter,
    fishAndChipsDeepFryer,
    fishAndChipsFoodWarmer,
    fishAndChipsCrumpetPan,
    
    //for alpine
    alpineSausagePan = 0,
    alpineSausageMaker,
    alpineTableTop,
    alpinePlates,
    alpineOven,
    alpineRostiPan,
    
    //for tapas
    tapasCalamariPan = 0,
    tapasPatatasBravasPan,
    tapasCucumberFrescaDispenser,
    tapasPlates,
    tapasTableTop,
    tapasPineappleFrescaDispenser,
    tapasFoodWarmer,
    tapasChorizoPan,
    tapasTamarindFrescaDispenser,
    tapasWatermelonFrescaDispenser,
    tapasPadronPepperPan,
    tapasCroquetteFryer,

    //for space
    spaceTabletop = 0,
    starSteakPan,
    neutronZingDispenser,
    spacePlates,
    spaceHotPlates,
    grilledSpaceCrabPan,
    astroBurritoPan,
    spaceKababGrill

}
