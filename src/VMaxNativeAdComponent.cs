/*
 * Turns a Button into a native icon ad slot and tracks whether it is seen on screen. Initialize
 * records the button, plugin and parser and keeps the button's first sprite as a fallback.
 * OnAdCached hands the ad JSON to the parser; setting the parsed image url starts a download
 * through VMaxNativeUtil. That download reports to OnDownLoadComplete, which either raises the
 * failure event or, once ImageCount reaches zero, wires the click to the plugin and raises the
 * cached event. Update runs the on-screen checks once per IMPRESSION_INTERVAL while
 * canTrackImpression is true.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;
using System;

[DisallowMultipleComponent]
[RequireComponent(typeof(RectTransform))]
[RequireComponent(typeof(CanvasRenderer))]
public class VMaxNativeAdComponent : MonoBehaviour
{
    [HideInInspector]
    public Image iconImageSprite;
    [HideInInspector]
    public Button iconButton;
    [HideInInspector]
    public Sprite originalImageSprite;
    /// <summary>
    /// Seconds between visibility checks in Update.
    /// </summary>
    private float IMPRESSION_INTERVAL = 1f;
    private Vector3 position;
    private Vector2 size;
    private RectTransform rectTransform;
    private Canvas canvas;
    private Camera renderingCamera;
    private VMaxNativeUtil vmaxNativeUtil;
    [HideInInspector]
    public VMAXPlugin adref;

    /// <summary>
    /// Degrees; the icon must face within this angle of the canvas to count as visible.
    /// </summary>
    private const float MIN_ROTATION_ANGLE = 60;

    /// <summary>
    /// The empty delegates let these events be raised without subscribers and without a null check.
    /// </summary>
    public event EventHandler<EventArgs> AdViewDidCacheAd = delegate { };
    public event EventHandler<EventArgs> AdViewDidFailedToCacheAd = delegate { };

    /// <summary>
    /// JSON keys for the icon image, shared with VMaxIconParser.
    /// </summary>
    public const string imageIcon = "imageIcon";
    public const string imageurl = "imageurl";
    private bool canTrackImpression = false;
    private float nextImpressionCheckInterval;
    private VmaxNativeAd nativeAd;
    private IResponseParser responseParser;
    /// <summary>
    /// The number of downloads to wait for; DownloadImage counts each one, and the last good
    /// sprite brings it to 0 and wires the click.
    /// </summary>
    public int ImageCount = 0;

    void OnEnable()
    {
        canvas = GetComponentInParent<Canvas>();
        rectTransform = GetComponent<RectTransform>();
    }

    private void StartTrackingImpression()
    {
    }

    void Update()
    {
        if (canTrackImpression && nextImpressionCheckInterval < Time.time)
        {
            // With Time.time at 5.2, the next check is allowed after 6.2.
            nextImpressionCheckInterval = Time.time + IMPRESSION_INTERVAL;
            if (canvas == null)
            {
                canvas = GetComponentInParent<Canvas>();
                rectTransform = GetComponent<RectTransform>();
            }

            if (canvas.renderMode == RenderMode.ScreenSpaceOverlay)
            {
                ImpressionCheckForScreenSpaceOverlay();
            }
            else
            {
                // A camera-mode canvas with no assigned camera falls back to the camera tagged
                // MainCamera.
                if (canvas.worldCamera == null)
                {
                    renderingCamera = Camera.main;
                }
                else
                {
                    renderingCamera = canvas.worldCamera;
                }
                ImpressionCheckForScreenSpaceCamera(renderingCamera);
            }

        }
    }

    public VMaxNativeAdComponent Initialize(VMAXPlugin adref, Button iconButton, IResponseParser responseParser)
    {
        this.iconButton = iconButton;
        this.adref = adref;
        this.iconImageSprite = iconButton.image;
        // Captured only the first time, so a later Initialize does not record an ad image as the
        // fallback sprite.
        if (originalImageSprite == null)
        {
            this.originalImageSprite = iconButton.image.sprite;
        }
        this.responseParser = responseParser;
        // Needs a camera tagged MainCamera, since Camera.main is used; the added VMaxNativeUtil
        // runs the image download coroutines, and a later Initialize reuses it.
        if (vmaxNativeUtil == null)
            vmaxNativeUtil = Camera.main.gameObject.AddComponent<VMaxNativeUtil>();
        return this;
    }



    void HandleClick()
    {
        adref._onIconClicked();
    }

    void OnPostRenderedScreenSpaceOverlay(Camera cam)
    {
        ImpressionCheckForScreenSpaceOverlay();
    }

    void ImpressionCheckForScreenSpaceOverlay()
    {
        // Overlay canvases work in screen pixels, so the RectTransform position is compared with
        // pixelRect directly. With a centred pivot and unit scale, position plus or minus half the
        // size gives the top-right and bottom-left corners.
        position = rectTransform.position;
        size = rectTransform.rect.size;
        //Handling if viewable On screen
        if (canvas.pixelRect.Contains(new Vector2(position.x + size.x / 2, position.y + size.y / 2)))
        {
            //Handling if icon is partially on screen
            if (canvas.pixelRect.Contains(new Vector2(position.x - size.x / 2, position.y - size.y / 2)))
            {
                //Handling 3rd condition of minimum rotation
                if (Vector3.Angle(transform.forward, canvas.transform.forward) < MIN_ROTATION_ANGLE)
                {
                    // Both corners on screen and an angle under 60 degrees end tracking, so Update
                    // stops checking.
                    canTrackImpression = false;
                }
            }
        }
    }

    void OnPostRenderedScreenSpaceCamera(Camera cam)
    {
        ImpressionCheckForScreenSpaceCamera(cam);
    }

    void ImpressionCheckForScreenSpaceCamera(Camera cam)
    {
        // Camera canvases first convert the world position to screen pixels with renderingCamera,
        // which Update assigns before calling this.
        position = renderingCamera.WorldToScreenPoint(rectTransform.position);
        size = rectTransform.rect.size;
        //Handling if viewable On screen
        if (canvas.pixelRect.Contains(new Vector2(position.x + size.x / 2, position.y + size.y / 2)))
        {
            //Handling if icon is partially on screen
            if (canvas.pixelRect.Contains(new Vector2(position.x - size.x / 2, position.y - size.y / 2)))
            {
                //Handling 3rd condition of minimum rotation
                if (Vector3.Angle(transform.forward, canvas.transform.forward) < MIN_ROTATION_ANGLE)
                {
                    canTrackImpression = false;
                }
            }
        }
    }

    public void OnAdCached(VMAXPlugin adref, string nativeAdJson)
    {
        this.adref = adref;
        // A fresh VmaxNativeAd bound to this component is made for each response; the parser's url
        // assignment is what starts the download.
        responseParser.OnResponseParse(adref, new VmaxNativeAd(this), nativeAdJson);
    }
    void ParseJson(string json)
    {
        nativeAd = new VmaxNativeAd(this);
        JSONNode root = JSON.Parse(json);
        nativeAd.iconImage.url = (string)root[imageIcon][imageurl];
        nativeAd.iconImage.width = root[imageIcon]["width"].AsInt;
        nativeAd.iconImage.height = root[imageIcon]["height"].AsInt;
    }
    public void DownloadImage(string url, Image image)
    {
        ImageCount++;
        vmaxNativeUtil.downloadImg(this, url, image);
    }

    public void OnDownLoadComplete(Sprite sprite)
    {
        // A failed download removes all click listeners, including any added elsewhere, before the
        // failure event is raised.
        if (sprite == null)
        {
            iconButton.onClick.RemoveAllListeners();
            AdViewDidFailedToCacheAd(this, EventArgs.Empty);
        }
        else if(--ImageCount == 0)
        {
            StartTrackingImpression();
            // Listeners are cleared before adding HandleClick, so repeated loads do not stack
            // clicks.
            iconButton.onClick.RemoveAllListeners();
            iconButton.onClick.AddListener(HandleClick);
            AdViewDidCacheAd(this, EventArgs.Empty);
        }
        
    }
    public void ThrowFailedToLoadAd()
    {
        AdViewDidFailedToCacheAd(this, EventArgs.Empty);
    }
}

public class VmaxNativeAd
{
    private VMaxNativeAdComponent context;
    public VmaxNativeImage iconImage;
    /// <summary>
    /// Only the public constructor can be used, so each ad is built around a component whose image
    /// it fills.
    /// </summary>
    private VmaxNativeAd()
    {
    }

    public VmaxNativeAd(VMaxNativeAdComponent context)
    {
        this.context = context;
        iconImage = new VmaxNativeImage(context);
    }
}

public class VmaxNativeImage
{
    private VMaxNativeAdComponent context;
    private string _url;
    public int width;
    public int height;

    private VmaxNativeImage()
    {
    }

    public VmaxNativeImage(VMaxNativeAdComponent context)
    {
        this.context = context;
    }

    public string url
    {
        get { return _url; }
        set
        {
            _url = value;
            if (_url != null)
            {
                // If the button has no Image, a non-null url is stored but nothing is downloaded.
                if (context.iconImageSprite != null)
                {
                    context.DownloadImage(value, context.iconImageSprite);
                }
            }
            else
            {
                //Setting defaule image back
                context.iconButton.image.sprite = context.originalImageSprite;
                // Dropping the listeners leaves the restored default icon doing nothing when
                // pressed while the failure event goes out.
                context.iconButton.onClick.RemoveAllListeners();
                context.ThrowFailedToLoadAd();
            }
        }
    }
}
