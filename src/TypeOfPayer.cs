/// <summary>
/// Three payer categories numbered 0 to 2; default is NonPayer.
/// </summary>
public enum TypeOfPayer
{
	NonPayer,
	OfferConvertedPayer,
	Payer
}
