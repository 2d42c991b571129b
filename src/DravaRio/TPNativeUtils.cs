/*
 * A static bridge from C# to Java helper classes on Android, built on Unity's JNI wrappers. Most
 * calls look up a Java class by name, fetch the current Unity activity when needed, and invoke a
 * static method on that class. App and device details come back as strings, which can be
 * URL-escaped. The notification, alert, push-setup and readiness calls pass their arguments across
 * and return nothing, except scheduling, which returns a notification id. The iOS-named getters
 * and the two boolean getters return fixed values without any native call. DialogConfig is
 * serialized to JSON for the alert call, and AndroidNativeInfo holds device details as strings.
 */
using UnityEngine;
using System.Text;

namespace DravaRio
{
    public class NativeUtils
    {
        /// <summary>
        /// These are only initial StringBuilder capacities; they do not limit how long a returned
        /// string can be.
        /// </summary>
        private const int LENGTH_32 = 32;
        private const int LENGTH_64 = 64;
        private const int LENGTH_256 = 256;

        //android version constants
        private const string ANDROID_CLASS_UNITY_PLAYER = "com.unity3d.player.UnityPlayer";
        /// <summary>
        /// JNI resolves these class and method names at call time, so they must match the Java side
        /// exactly. A mismatch appears as a runtime exception, not a compile error.
        /// </summary>
        private const string ANDROID_CLASS_ADVERTISING_ID_CLIENT = "com.google.android.gms.ads.identifier.AdvertisingIdClient";
        private const string ANDROID_CLASS_NATIVE_APP_INFO = "com.dravario.unitytools.NativeAppInfo";
        private const string ANDROID_CLASS_UNITY_SUPPORT = "com.dravario.unitytools.UnitySupport";
        private const string ANDROID_METHOD_SDK_READY = "setSdkObjectReady";
        private const string ANDROID_METHOD_UNITY_READY = "setUnityIsReady";
        private const string ANDROID_METHOD_TRACKING_READY = "setTrackingIsReady";
        private const string ANDROID_METHOD_GET_ANDROID_ID = "getAndroidId";
        private const string ANDROID_METHOD_GET_PACKAGE_NAME = "getPackageName";
        private const string ANDROID_METHOD_GET_VERSION_NAME = "getVersionName";
        private const string ANDROID_METHOD_GET_VERSION_CODE = "getVersionCode";

        //just for testing crashes.
        private const string ANDROID_METHOD_CRASH_OUT_OF_RANGE = "crashWithOutOfRange";

        //local alerts
        private const string ANDROID_METHOD_SHOW_ALERT = "showAlert";

        //push notifs
        private const string ANDROID_METHOD_REGISTER_WITH_GCM = "registerWithGcm";
        private const string ANDRIOD_METHOD_SET_CUSTOM_PUSH_ICON = "setNotificationsIconResourceName";
        private const string ANDRIOD_METHOD_SET_CUSTOM_PUSH_SOUND = "setNotificationsSoundResourceName";

        //local notifs
        private const string ANDROID_METHOD_SCHEDULE_LOCAL_NOTIF = "scheduleLocalNotification";
        private const string ANDROID_METHOD_CLEAR_ALL_LOCAL_NOTIFS = "clearAllLocalNotifications";
        private const string ANDROID_METHOD_CANCEL_ALL_LOCAL_NOTIFS = "cancelAllLocalNotifications";
        private const string ANDROID_METHOD_CANCEL_LOCAL_NOTIF = "cancelLocalNotification";

        //Android Device Data
        private const string ANDROID_METHOD_GET_COMPLETE_DEVICE_DATA = "getCompleteDeviceInfo";


        /// <summary>
        /// Calls a static Java method that takes the current activity and returns a string. Any
        /// exception, including a missing class or method, is caught, and an empty string is
        /// returned in place of the value.
        /// </summary>
        private static string GetNativeAndroidStringValue(string methodName)
        {
            string returnValue = string.Empty;
            try
            {
                using (AndroidJavaClass cls_NativeAppInfo = new AndroidJavaClass(ANDROID_CLASS_NATIVE_APP_INFO))
                {
                    using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass(ANDROID_CLASS_UNITY_PLAYER))
                    {
                        // currentActivity is the static field that UnityPlayer exposes; it is
                        // passed as the only argument to the named Java method.
                        using (AndroidJavaObject ajo_activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                            returnValue = cls_NativeAppInfo.CallStatic<string>(methodName, ajo_activity);
                    }
                }

            }
            catch (System.Exception)
            {
                returnValue = string.Empty;
            }
            return returnValue;
        }

        /// <summary>
        /// The result is always URL-escaped, unlike the getters that take an escape flag. If the
        /// native call failed, it is empty.
        /// </summary>
        public static string GetAndroidID()
        {
            StringBuilder sb_ret = new StringBuilder(LENGTH_32);
            sb_ret.Append(WWW.EscapeURL(GetNativeAndroidStringValue(ANDROID_METHOD_GET_ANDROID_ID)));
            return sb_ret.ToString();
        }

        /// <summary>
        /// The native string is returned unescaped. If the call fails, it is empty.
        /// </summary>
        public static string GetCompleteAndroidDeviceInfo()
        {
            StringBuilder sb_ret = new StringBuilder();
            sb_ret.Append(GetNativeAndroidStringValue(ANDROID_METHOD_GET_COMPLETE_DEVICE_DATA));

            return sb_ret.ToString();
        }

        //------------------------------------------------------------------------
        public static string GetIosVersion(bool escape = true)
        {
            // Nothing is appended, so the result is an empty string whether or not escape is set.
            // GetIosDeviceFamily below behaves the same way.
            StringBuilder sb_ret = new StringBuilder(LENGTH_32);
            return escape ? WWW.EscapeURL(sb_ret.ToString()) : sb_ret.ToString();
        }
        //------------------------------------------------------------------------
        public static string GetIosDeviceFamily(bool escape = true)
        {
            StringBuilder sb_ret = new StringBuilder(LENGTH_32);
            return escape ? WWW.EscapeURL(sb_ret.ToString()) : sb_ret.ToString();
        }

        //------------------------------------------------------------------------
        public static void SdkObjectReady()
        {
            // Each readiness call opens the Java support class and invokes a static method with no
            // arguments. The class reference is disposed when the using block ends.
            using (AndroidJavaClass cls_UnitySupport = new AndroidJavaClass(ANDROID_CLASS_UNITY_SUPPORT))
            {
                cls_UnitySupport.CallStatic(ANDROID_METHOD_SDK_READY);
            }
        }

        //------------------------------------------------------------------------
        public static void UnityIsReady()
        {
            using (AndroidJavaClass cls_UnitySupport = new AndroidJavaClass(ANDROID_CLASS_UNITY_SUPPORT))
            {
                cls_UnitySupport.CallStatic(ANDROID_METHOD_UNITY_READY);
            }
        }

        //------------------------------------------------------------------------
        public static string TrackingIsReady()
        {
           // The Java call returns nothing, and this method returns an empty string once that call
           // completes.
           using (AndroidJavaClass cls_UnitySupport = new AndroidJavaClass(ANDROID_CLASS_UNITY_SUPPORT))
            {
                cls_UnitySupport.CallStatic(ANDROID_METHOD_TRACKING_READY);
                return string.Empty;
            }

        }
        //------------------------------------------------------------------------
        public static string GetAppVersion(bool escape = true)
        {
            StringBuilder sb_ret = new StringBuilder(LENGTH_32);
            sb_ret.Append(GetNativeAndroidStringValue(ANDROID_METHOD_GET_VERSION_NAME));
            return escape ? WWW.EscapeURL(sb_ret.ToString()) : sb_ret.ToString();
        }

        //------------------------------------------------------------------------
        public static string GetAppBuildNumber(bool escape = true)
        {
            StringBuilder sb_ret = new StringBuilder(LENGTH_32);
            sb_ret.Append(GetNativeAndroidStringValue(ANDROID_METHOD_GET_VERSION_CODE));
            return escape ? WWW.EscapeURL(sb_ret.ToString()) : sb_ret.ToString();
        }

        //------------------------------------------------------------------------
        public static string GetBundleId(bool escape = true)
        {
            // The package name gets a larger initial capacity but follows the same escape rule as
            // GetAppVersion.
            StringBuilder sb_ret = new StringBuilder(LENGTH_64);
            sb_ret.Append(GetNativeAndroidStringValue(ANDROID_METHOD_GET_PACKAGE_NAME));
            return escape ? WWW.EscapeURL(sb_ret.ToString()) : sb_ret.ToString();
        }

        //------------------------------------------------------------------------
        public static bool GetPushNotificationsEnabled()
        {
            // Returns a fixed value; no native query is made.
            return true;
        }

        //------------------------------------------------------------------------
        public static bool IsTestflightBuild()
        {
            return false;
        }

        //------------------------------------------------------------------------
        public static string GetGoogleAdvertisingIdSynchronous()
        {
            // Asks the Google Play services advertising ID client for the ID synchronously, on the
            // calling thread. Any failure is logged and yields an empty string instead of an
            // exception.
            try
            {
                using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass(ANDROID_CLASS_UNITY_PLAYER))
                using (AndroidJavaObject ajo_activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                using (AndroidJavaClass cls_AdvertisingIdClient = new AndroidJavaClass(ANDROID_CLASS_ADVERTISING_ID_CLIENT))
                using (AndroidJavaObject advertisingInfo = cls_AdvertisingIdClient.CallStatic<AndroidJavaObject>("getAdvertisingIdInfo", ajo_activity))
                {
                    // If Java returns a null ID, ToString throws NullReferenceException, and the catch
                    // below turns that into an empty result.
                    string advertisingID = advertisingInfo.Call<string>("getId").ToString();
                    Debug.Log("GetGoogleAdvertisingIdSynchronous Got GAID: " + advertisingID);
                    return advertisingID;
                }
            }
            catch (System.Exception e)
            {
                Debug.Log("Could not retrieve GAID: " + e.Message);
            }
            return string.Empty;
        }

        //------------------------------------------------------------------------
        public static void RegisterWithGcm(string senderId)
        {
            // The sender ID goes straight to the Java support class; no registration result comes
            // back through this method.
            using (AndroidJavaClass cls_UnitySupport = new AndroidJavaClass(ANDROID_CLASS_UNITY_SUPPORT))
            {
                cls_UnitySupport.CallStatic(ANDROID_METHOD_REGISTER_WITH_GCM, senderId);
            }
        }
        //------------------------------------------------------------------------
        public static void SetCustomPushNotificationIconResource(string resourceName)
        {
            // The resource name is handed to Java as a plain string and is not checked here.
            using (AndroidJavaClass cls_UnitySupport = new AndroidJavaClass(ANDROID_CLASS_UNITY_SUPPORT))
            {
                cls_UnitySupport.CallStatic(ANDRIOD_METHOD_SET_CUSTOM_PUSH_ICON, resourceName);
            }
        }
        //------------------------------------------------------------------------
        public static void SetCustomPushNotificationSoundResource(string resourceName)
        {
            using (AndroidJavaClass cls_UnitySupport = new AndroidJavaClass(ANDROID_CLASS_UNITY_SUPPORT))
            {
                cls_UnitySupport.CallStatic(ANDRIOD_METHOD_SET_CUSTOM_PUSH_SOUND, resourceName);
            }
        }

        //------------------------------------------------------------------------
        public static int ScheduleLocalNotification(string title, string message, int delayInSeconds)
        {
            int notifId = 0;
            using (AndroidJavaClass cls_UnitySupport = new AndroidJavaClass(ANDROID_CLASS_UNITY_SUPPORT))
            {
                using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass(ANDROID_CLASS_UNITY_PLAYER))
                {
                    // The nested using blocks dispose the activity reference first, then the two
                    // class references.
                    using (AndroidJavaObject ajo_activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        // The Java method's return value becomes the notification id; keep it to
                        // pass to CancelLocalNotification later.
                        notifId = cls_UnitySupport.CallStatic<int>(ANDROID_METHOD_SCHEDULE_LOCAL_NOTIF, ajo_activity, title, message, delayInSeconds);
                    }
                }
            }
            return notifId;
        }

        //------------------------------------------------------------------------
        public static void ClearAllLocalNotifications()
        {
            // Clear and cancel call separate Java methods with the same activity argument; how
            // they differ is decided on the Java side.
            using (AndroidJavaClass cls_UnitySupport = new AndroidJavaClass(ANDROID_CLASS_UNITY_SUPPORT))
            {
                using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass(ANDROID_CLASS_UNITY_PLAYER))
                {
                    using (AndroidJavaObject ajo_activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        cls_UnitySupport.CallStatic(ANDROID_METHOD_CLEAR_ALL_LOCAL_NOTIFS, ajo_activity);
                    }
                }
            }
        }

        //------------------------------------------------------------------------
        public static void CancelAllLocalNotifications()
        {
            using (AndroidJavaClass cls_UnitySupport = new AndroidJavaClass(ANDROID_CLASS_UNITY_SUPPORT))
            {
                using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass(ANDROID_CLASS_UNITY_PLAYER))
                {
                    using (AndroidJavaObject ajo_activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        cls_UnitySupport.CallStatic(ANDROID_METHOD_CANCEL_ALL_LOCAL_NOTIFS, ajo_activity);
                    }
                }
            }
        }

        //------------------------------------------------------------------------
        public static void CancelLocalNotification(int notifId)
        {
            using (AndroidJavaClass cls_UnitySupport = new AndroidJavaClass(ANDROID_CLASS_UNITY_SUPPORT))
            {
                using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass(ANDROID_CLASS_UNITY_PLAYER))
                {
                    using (AndroidJavaObject ajo_activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        // notifId is expected to be a value that ScheduleLocalNotification
                        // returned.
                        cls_UnitySupport.CallStatic(ANDROID_METHOD_CANCEL_LOCAL_NOTIF, ajo_activity, notifId);
                    }
                }
            }
        }

        //------------------------------------------------------------------------
        public static void ShowNativeAlert(DialogConfig config)
        {
            // JsonUtility.ToJson writes DialogConfig's public fields under their field names.
            // Renaming a field therefore changes the JSON key the Java alert code receives.
            string configJson = JsonUtility.ToJson(config);
            using (AndroidJavaClass cls_UnitySupport = new AndroidJavaClass(ANDROID_CLASS_UNITY_SUPPORT))
            {
                using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass(ANDROID_CLASS_UNITY_PLAYER))
                {
                    using (AndroidJavaObject ajo_activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        cls_UnitySupport.CallStatic(ANDROID_METHOD_SHOW_ALERT, ajo_activity, configJson);
                    }
                }
            }
        }

        //forcesNative exception for testing
        public static void ForceNativeException()
        {
            // An instance is created only to reach the static crash method. A Java exception
            // thrown there surfaces in C# as an AndroidJavaException.
            using (var scratch = new AndroidJavaObject(ANDROID_CLASS_UNITY_SUPPORT))
            {
                scratch.CallStatic (ANDROID_METHOD_CRASH_OUT_OF_RANGE);
            }
        }

        public static void RequestReview ()
        {
        }
       
    }

    // Class for NAtive Dialog config.
    public class DialogConfig
    {
       public string title;
       public string message;
       public string pos_btn_label;
       public string neg_btn_label;
       public string neutral_btn_label;

       /// <summary>
       /// The constructor sets only four fields; neutral_btn_label stays null until it is assigned
       /// directly.
       /// </summary>
       public DialogConfig(string dialogTitle, string dialogMessage,
             string yesBtnLabel, string noBtnLabel)
       {
           title = dialogTitle;
           message = dialogMessage;
           pos_btn_label = yesBtnLabel;
           neg_btn_label = noBtnLabel;
       }
    }


    /// <summary>
    /// Holds device and app details as public strings; the empty constructor leaves every field
    /// null.
    /// </summary>
    public class AndroidNativeInfo
    {
        public string androidId;
        public string packageName;
        public string versionName;
        public string versionCode;
        public string osVersionRelease;
        public string osVersionNumber;
        public string deviceModel;
        public string deviceBrand;
        public string deviceManufacturer;
        public string localeCountry;
        public string localeLanguage;
        public string deviceFamily;

        public AndroidNativeInfo()
        {

        }
    }
}
