/*
 * Bridges Unity to Android through Java classes called with AndroidJavaClass and
 * AndroidJavaObject. It reads install referrer data, shows and cancels toasts, schedules and
 * cancels local notifications, and hands text, images and a mail attachment to the native side.
 * The static instance property finds a single instance lazily. Toasts take two steps: ShowToast
 * stores the text and duration in fields and queues CallUIToast on the activity's UI thread, which
 * builds the toast from those fields and keeps it so CancelToast can cancel it. Notification
 * titles and messages are localised, and reshaped for Arabic, before scheduling.
 */
using UnityEngine;
using System.Collections;

using ArabicSupport;
using System;

public class AndroidNative : MonoBehaviour {

	/// <summary>
	/// Holds the most recently shown toast so CancelToast can act on it; it stays null until a
	/// toast has been shown.
	/// </summary>
	AndroidJavaObject toast;
	string toastMessage;

	/// <summary>
	/// Each language gets a block of this many IDs in SendNotification.
	/// </summary>
	int notifIDOffset = 30;
	static AndroidNative _instance;
	string mainActivity = "com.unity3d.player.UnityPlayerActivity";
	/// <summary>
	/// Holds the name of a static field on android.widget.Toast, either LENGTH_SHORT or
	/// LENGTH_LONG. CallUIToast looks up that field's int value by this name.
	/// </summary>
	string toastDuration = "LENGTH_SHORT";

	public string referrerData = string.Empty;
	/// <summary>
	/// These hold the literal text "null", not a null reference, whenever no referrer data was
	/// found.
	/// </summary>
	public string acquisitionSource = "null";
	public string medium = "null";

    string status = "Nothing";
	/// <summary>
	/// Searches the scene when Awake has not assigned an instance yet, and returns null if no
	/// AndroidNative exists.
	/// </summary>
	public static AndroidNative instance {
		get {
			if(_instance == null)
				_instance = FindObjectOfType<AndroidNative>();
			return _instance;
		}
	}

	/// <summary>
	/// The first instance to register is kept; a later AndroidNative's Awake leaves _instance
	/// unchanged.
	/// </summary>
	void Awake () {
		if (_instance == null)
			_instance = this;
	}

	public bool IsGoogleAccountAdded()
	{
		AndroidJavaClass ajc = new AndroidJavaClass("com.solvalor.android.AndroidNative");

		bool isGoogleAccountAdded = ajc.CallStatic<bool>("hasDeviceGoogleAccount");

		return isGoogleAccountAdded;
	}

	/// <summary>
	/// Expects text shaped as pairs such as a=x&amp;b=y. The value of the first pair becomes
	/// acquisitionSource and the value of the second becomes medium, so that example gives x and y;
	/// a missing pair or value gives "null".
	/// </summary>
	public void SendReferrerData()
	{
		AndroidJavaClass ajc = new AndroidJavaClass("com.solvalor.android.ReferrerListner");
		referrerData = ajc.CallStatic<string>("getReferrerData");
		if(!referrerData.Equals(string.Empty))
        {
			string[] spearator = { "&" };
			string[] refData = referrerData.Split(spearator, System.StringSplitOptions.None);

			// The same one-element separator array is reused, now to split each pair on '='.
			spearator[0] = "=";
			string[] sourcePair = refData[0].Split(spearator, System.StringSplitOptions.None);
			string[] mediumPair = (refData.Length > 1 ? refData[1] : string.Empty).Split(spearator, System.StringSplitOptions.None);

			acquisitionSource = sourcePair.Length > 1 ? sourcePair[1] : "null";
			medium = mediumPair.Length > 1 ? mediumPair[1] : "null";
        }
        else
        {
			acquisitionSource = "null";
			medium = "null";
		}
    }

	public void ShowToast( string toastMessage , bool isShortDuration )
	{
		if(isShortDuration)
		{
			toastDuration = "LENGTH_SHORT";
		}
		else
		{	
			toastDuration = "LENGTH_LONG";
		}

		AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject unityActivity = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
		this.toastMessage=toastMessage;
		// Android toasts have to be created on the UI thread, so the work is posted with
		// runOnUiThread instead of being done on Unity's thread.
		// Each runnable puts back its own text and duration, so a later ShowToast can't replace them first.
		string duration = toastDuration;
		unityActivity.Call("runOnUiThread", new AndroidJavaRunnable(() => { this.toastMessage = toastMessage; toastDuration = duration; CallUIToast(); }));
	}
	void CallUIToast()  
	{
		AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject unityActivity = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject context = unityActivity.Call<AndroidJavaObject>("getApplicationContext");

		AndroidJavaClass toastclass = new AndroidJavaClass("android.widget.Toast");


		using (AndroidJavaObject javaString = new AndroidJavaObject("java.lang.String", toastMessage)) {

			// For Arabic, the text goes through ArabicFixer.Fix before display. The language check
			// is an exact string comparison.
			if(Global.oldLanguageSelected == "Arabic")
			{
				using (AndroidJavaObject arabicJavaString = new AndroidJavaObject("java.lang.String", ArabicFixer.Fix(toastMessage, false, false))) { 
					// GetStatic<int>(toastDuration) turns the stored field name into Toast's
					// numeric duration constant.
					toast = toastclass.CallStatic<AndroidJavaObject>("makeText", context, arabicJavaString, toastclass.GetStatic<int>(toastDuration));
				}
			}
			else
			{
				toast = toastclass.CallStatic<AndroidJavaObject>("makeText", context, javaString, toastclass.GetStatic<int>(toastDuration));
			}
		}

		toast.Call("show"); 
	}
	public void CancelToast()
	{
		if(toast!=null)
		{
			toast.Call("cancel");
		}
	}

	public void OpenGallery()
	{
		AndroidJavaClass ajc = new AndroidJavaClass("com.solvalor.android.AndroidNative");
		ajc.CallStatic("showGallery");
	}
	IEnumerator LoadImage (string imagePath) {

		WWW www = new WWW("file:///"+imagePath);
		
		yield return www;
		if(www.error == null)
		{
			Texture2D tex = www.texture;
			Sprite sp = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
			Texture prText = www.texture;
		}
	}
	public void ImagePickerCallback(string result) 
	{

	}
	
	public void SendNotification (string name, string title, string message, int secondsFromNow, int notificationId, string mainActivity, string largeIconResource, string smallIconResource, string soundResource, string imagePath, bool vibrate)
	{
		AndroidJavaClass ajc = new AndroidJavaClass("com.solvalor.android.NotificationHandler");
		
		// Clears every pending notification through the native handler before scheduling the new
		// one.
		instance.CancelAllNotification();
		
		// Title and message are treated as localisation keys, looked up with Localization.Get.
		if(Global.oldLanguageSelected == "Arabic")
		{
			title = ArabicFixer.Fix(Localization.Get(title), false, false);
		}
		else
		{
			title = Localization.Get(title);
		}
		
		if(Global.oldLanguageSelected == "Arabic")
		{
			message = ArabicFixer.Fix(Localization.Get(message),false,false);
		}
		else
		{
			message = Localization.Get(message);
		}
		
		// The ID is shifted by language so each language keeps its own range. For example, a
		// language value of 2 with notificationId 5 gives 2 * 30 + 5 = 65, and ranges stay
		// separate while base IDs stay below 30.
		notificationId = ((int)SettingScript.languageSelected * notifIDOffset) + notificationId;
		
		ajc.CallStatic("setNotification", name, title, message, secondsFromNow, notificationId, mainActivity, largeIconResource, smallIconResource, soundResource, imagePath, vibrate, 0);
	}

	public void CancelAllNotification()
	{
		AndroidJavaClass ajc = new AndroidJavaClass("com.solvalor.android.NotificationHandler");
		ajc.CallStatic ("cancelAllNotification");
	}
	
	public void CancelPendingNotification(int notificationID)
	{
		AndroidJavaClass ajc = new AndroidJavaClass("com.solvalor.android.NotificationHandler");
		
		ajc.CallStatic ("cancelPendingNotification",notificationID);
	}
	
	/// <summary>
	/// Also copies the returned ID into the status field as text.
	/// </summary>
	public int GetNotificationID()
	{
		AndroidJavaClass ajc = new AndroidJavaClass("com.solvalor.android.NotificationHandler");
		int id = ajc.CallStatic<int>("getNotificationID");
		status = id.ToString();
		return id;
	}
	
	public void NotificationSetCallback(string result) 
	{

	}

	public void ShareText(string subject, string message, string shareTitle)
	{
		AndroidJavaClass ajc = new AndroidJavaClass("com.solvalor.android.AndroidNative");
		ajc.CallStatic ("shareText",subject,message,shareTitle);
	}

	public void ShareTextOnWhatsapp()
	{
		AndroidJavaClass ajc = new AndroidJavaClass("com.solvalor.android.AndroidNative");
		ajc.CallStatic ("shareTextOnWhatsapp","Test Subject","Test Body","Test Title");
	}

	public void ShareImage(string subject, string message, string imagePath, string shareTitle)
	{
		AndroidJavaClass ajc = new AndroidJavaClass("com.solvalor.android.AndroidNative");
		ajc.CallStatic ("shareImage",subject,message,imagePath,shareTitle);
	}
	
	/// <summary>
	/// Sends a fixed subject and body, with the recipient and the file path as an attachment, to
	/// the native sendMail.
	/// </summary>
	public void SendAnalytics(string sendTo, string filePath)
	{
		AndroidJavaClass ajc = new AndroidJavaClass("com.solvalor.android.AndroidNative");
		ajc.CallStatic ("sendMail","Flurry Analytics",sendTo,"PFA Flurry Analytics File", filePath);
	}

	public void AndroidNativeCallback(string result) 
	{

	}
}
