// Stand-in for the Android device's Java side, reached through AndroidJavaClass / AndroidJavaObject:
// a small table of the Java classes and methods the game calls. Every call is recorded in
// AndroidDevice.Calls; an unknown class or method throws AndroidJavaException, as JNI would.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message) { }
    }

    public static class AndroidDevice
    {
        /// Device settings the Java side answers with.
        public static string CountryCode = "us";
        public static string ReferrerData = "";
        public static bool HasGoogleAccount = true;
        public static string AdvertisingId = "38400000-8cf0-11bd-b23e-10b96e40000d";
        /// Every Java call, as "Class.method(arg, ...)"; a java.lang.String argument shows its text.
        public static readonly List<string> Calls = new List<string>();
        static int nextNotificationId;
        static int nextLocalNotificationId;

        const string Bridge = "com.solvalor.android.", Support = "com.dravario.unitytools.UnitySupport", AppInfo = "com.dravario.unitytools.NativeAppInfo";

        static readonly Dictionary<string, Func<object[], object>> Methods = new Dictionary<string, Func<object[], object>>
        {
            [Bridge + "AndroidNative.getCountryCode"] = a => CountryCode,
            [Bridge + "AndroidNative.hasDeviceGoogleAccount"] = a => HasGoogleAccount,
            [Bridge + "AndroidNative.showGallery"] = a => null,
            [Bridge + "AndroidNative.shareText"] = a => null,
            [Bridge + "AndroidNative.shareTextOnWhatsapp"] = a => null,
            [Bridge + "AndroidNative.shareImage"] = a => null,
            [Bridge + "AndroidNative.sendMail"] = a => null,
            [Bridge + "ReferrerListner.getReferrerData"] = a => ReferrerData,
            [Bridge + "NotificationHandler.setNotification"] = a => null,
            [Bridge + "NotificationHandler.cancelAllNotification"] = a => null,
            [Bridge + "NotificationHandler.cancelPendingNotification"] = a => null,
            [Bridge + "NotificationHandler.getNotificationID"] = a => ++nextNotificationId,
            ["com.unity3d.player.UnityPlayer.currentActivity"] = a => new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity", true),
            ["com.unity3d.player.UnityPlayerActivity.getApplicationContext"] = a => new AndroidJavaObject("android.content.Context", true),
            ["com.unity3d.player.UnityPlayerActivity.runOnUiThread"] = a => { ((AndroidJavaRunnable)a[0])(); return null; },
            ["android.widget.Toast.LENGTH_SHORT"] = a => 0,
            ["android.widget.Toast.LENGTH_LONG"] = a => 1,
            ["android.widget.Toast.makeText"] = a => new AndroidJavaObject("android.widget.Toast", true),
            ["android.widget.Toast.show"] = a => null,
            ["android.widget.Toast.cancel"] = a => null,
            ["com.google.android.gms.ads.identifier.AdvertisingIdClient.getAdvertisingIdInfo"] = a => new AndroidJavaObject("com.google.android.gms.ads.identifier.AdvertisingIdClient$Info", true),
            ["com.google.android.gms.ads.identifier.AdvertisingIdClient$Info.getId"] = a => AdvertisingId,
            [AppInfo + ".getAndroidId"] = a => SystemInfo.deviceUniqueIdentifier.Substring(0, 16),
            [AppInfo + ".getPackageName"] = a => "com.example.game",
            [AppInfo + ".getVersionName"] = a => Application.version,
            [AppInfo + ".getVersionCode"] = a => "1",
            [AppInfo + ".getCompleteDeviceInfo"] = a => "{\"deviceModel\":\"" + SystemInfo.deviceModel + "\",\"localeCountry\":\"" + CountryCode + "\"}",
            [Support + ".setSdkObjectReady"] = a => null,
            [Support + ".setUnityIsReady"] = a => null,
            [Support + ".setTrackingIsReady"] = a => null,
            [Support + ".registerWithGcm"] = a => null,
            [Support + ".setNotificationsIconResourceName"] = a => null,
            [Support + ".setNotificationsSoundResourceName"] = a => null,
            [Support + ".scheduleLocalNotification"] = a => ++nextLocalNotificationId,
            [Support + ".clearAllLocalNotifications"] = a => null,
            [Support + ".cancelAllLocalNotifications"] = a => null,
            [Support + ".cancelLocalNotification"] = a => null,
            [Support + ".showAlert"] = a => null,
            [Support + ".crashWithOutOfRange"] = a => throw new AndroidJavaException("java.lang.ArrayIndexOutOfBoundsException: length=0; index=1"),
        };

        static readonly HashSet<string> Constructible = new HashSet<string> { "java.lang.String", Support };

        internal static void CheckClass(string className, bool construct)
        {
            if (construct ? !Constructible.Contains(className) : !Methods.Keys.Any(k => k.StartsWith(className + ".")))
                throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
        }

        internal static object Run(string className, string member, object[] args)
        {
            Calls.Add(className + "." + member + "(" + string.Join(", ", args) + ")");
            if (!Methods.TryGetValue(className + "." + member, out var run))
                throw new AndroidJavaException("java.lang.NoSuchMethodError: no method with name='" + member + "' in class " + className);
            return run(args);
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        internal readonly string className;
        readonly object[] constructorArgs;

        internal AndroidJavaObject(string className, bool checkedAlready)
        {
            this.className = className;
        }

        public AndroidJavaObject(string className, params object[] args) : this(className, true)
        {
            AndroidDevice.CheckClass(className, true);
            constructorArgs = args;
        }

        public void Call(string methodName, params object[] args) => AndroidDevice.Run(className, methodName, args);
        public T Call<T>(string methodName, params object[] args) => (T)AndroidDevice.Run(className, methodName, args);
        public void CallStatic(string methodName, params object[] args) => AndroidDevice.Run(className, methodName, args);
        public T CallStatic<T>(string methodName, params object[] args) => (T)AndroidDevice.Run(className, methodName, args);
        public T GetStatic<T>(string fieldName) => (T)AndroidDevice.Run(className, fieldName, new object[0]);
        public override string ToString() => constructorArgs != null && constructorArgs.Length == 1 ? constructorArgs[0]?.ToString() : className;
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, true)
        {
            AndroidDevice.CheckClass(className, false);
        }
    }
}
