/// <summary>
/// Three offerwall steps, create, request and show, numbered 0 to 2.
/// </summary>
public enum OfferwallPlacement
{
	Create_Placement,
	Request_Placement,
	Show_Placement
}
