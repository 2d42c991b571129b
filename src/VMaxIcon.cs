/*
 * Attaches a native icon ad to a Button and supplies the parser that reads its image data.
 * RegisterIcon reuses the button's VMaxNativeAdComponent or adds one, initialises it with the
 * parser and stores it on the plugin. When the ad's JSON arrives, the parser fills in the icon
 * image fields.
 */
using SimpleJSON;
using UnityEngine.UI;

public class VMaxIcon
{
    public static void RegisterIcon(VMAXPlugin nativeAd, Button iconButton)
    {
        if (iconButton.GetComponent<VMaxNativeAdComponent>() != null)
        {
            nativeAd.NativeAdComponent = iconButton.GetComponent<VMaxNativeAdComponent>()
                .Initialize(nativeAd, iconButton, new VMaxIconParser());
        }
        else
        {
            nativeAd.NativeAdComponent = iconButton.gameObject.AddComponent<VMaxNativeAdComponent>()
                                            .Initialize(nativeAd, iconButton, new VMaxIconParser());
        }
    }

    public class VMaxIconParser : IResponseParser
    {
        public void OnResponseParse(VMAXPlugin context, VmaxNativeAd nativeAd, string response)
        {
            JSONNode jsonNode = JSON.Parse(response);
            // Setting url first starts the download, or restores the default sprite when null,
            // before width and height are stored.
            nativeAd.iconImage.url = (string)jsonNode[VMaxNativeAdComponent.imageIcon][VMaxNativeAdComponent.imageurl];
            nativeAd.iconImage.width = jsonNode[VMaxNativeAdComponent.imageIcon]["width"].AsInt;
            nativeAd.iconImage.height = jsonNode[VMaxNativeAdComponent.imageIcon]["height"].AsInt;
        }
    }
}
