/*
 * Downloads an ad icon and installs it as a sprite. downloadImg starts a coroutine that fetches
 * the url and reports a failure to the component as null. It retries an 8×8 result; any other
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

    IEnumerator downloadImage(VMaxNativeAdComponent context, string url, Image sprite)
    {
        Texture2D texture = new Texture2D(1, 1);
        WWW www = new WWW(url);
        yield return www;
        if (www.error != null)
        {
            context.OnDownLoadComplete(null);
        }
        else if (www.texture.width == 8 && www.texture.height == 8)
        {
            //Helps to avoid the static checkerboard issue by retrying without the query part
            if(url.Contains("="))
                url = url.Split('=')[0];
            // url now keeps only the text before its first '=', so icon.png?w=64 becomes
            // icon.png?w; the retry is a fresh coroutine with the same component and Image.
            StartCoroutine(downloadImage(context, url, sprite));
        }
        else
        {
            www.LoadImageIntoTexture(texture);
            sprite.sprite=Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f,0.5f));
            context.OnDownLoadComplete(sprite.sprite);
        }
    }
}
