/// <summary>
/// use this script to define the Type of Offers
/// </summary>
public enum OfferType
{
    /// <summary>
    ///  when you want to define coin pack only offers
    /// </summary>
    OnlyCoinPack,

    /// <summary>
    ///  when you want to define gem pack only offers
    /// </summary>
    OnlyGemPack,

    /// <summary>
    ///  when you want to define coin and gem pack combo offers
    /// </summary>
    CoinAndGemCombo,

    /// <summary>
    ///  when you want to define combo offers, where you can give multiplier that will combine with all coin pack and gem pack , 
    ///  so based on combos with any coin packs with mulitplier, can give rewards.
    /// </summary>
    ComboWithSingleMultiplier,

    /// <summary>
    ///  to define auto-cooker combo
    /// </summary>
    AutoCookerCombo
}
