/// <summary>
/// Callback receiving a VMAXPlugin, a VmaxNativeAd and a raw response string.
/// </summary>
public interface IResponseParser
{
	void OnResponseParse(VMAXPlugin adref, VmaxNativeAd nativeAd, string response);
}
