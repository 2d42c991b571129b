/*
 * Downloads an ad icon and installs it as a sprite. downloadImg starts a coroutine that fetches
 * the url and reports a failure to the component as null. An 8×8 result from a url with '=' is
 * retried once with the url cut at the '=', and any other 8×8 result is a failure; any other
 * result becomes a centred-pivot sprite that is set on the Image and passed to OnDownLoadComplete.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class VMaxNativeUtil : MonoBehaviour
{
    public void downloadImg(VMaxNativeAdComponent context, string url, Image spriteToReplace)
    {
        StartCoroutine(downloadImage(context, url, spriteToReplace));
    }

    IEnumerator downloadImage(VMaxNativeAdComponent context, string url, Image image)
    {
        WWW www = new WWW(url);
        yield return www;
        // Each read of www.texture makes a new texture, so it is read once and destroyed after use.
        Texture2D downloaded = www.error == null ? www.texture : null;
        if (www.error != null)
        {
            context.OnDownLoadComplete(null);
        }
        else if (downloaded.width == 8 && downloaded.height == 8)
        {
            Destroy(downloaded);
            //Helps to avoid the static checkerboard issue by retrying without the query part
            // url now keeps only the text before its first '=', so icon.png?w=64 becomes
            // icon.png?w; the retry is a fresh coroutine with the same component and Image.
            // A url with no '=' is not retried, so the 8×8 result counts as a failure.
            if(url.Contains("="))
            {
                url = url.Split('=')[0];
                StartCoroutine(downloadImage(context, url, image));
            }
            else
                context.OnDownLoadComplete(null);
        }
        else
        {
            Destroy(downloaded);
            Texture2D texture = new Texture2D(1, 1);
            www.LoadImageIntoTexture(texture);
            image.sprite=Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f,0.5f));
            context.OnDownLoadComplete(image.sprite);
        }
        www.Dispose();
    }
}
