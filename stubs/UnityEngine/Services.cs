// Stand-in for the Unity engine's services: Time (one tick = 1/60 s), Debug, Application, PlayerPrefs
// (stored in a file under persistentDataPath), Resources (the game's Resources folder), WWW (file:// and
// http:// for real), JsonUtility, SystemInfo.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Time.Advance adds one fixed frame to frameCount, time and unscaledTime, and Reset clears
    /// them, so realtimeSinceStartup counts frames, not the wall clock. Debug forwards to the host
    /// log. PlayerPrefs reads its JSON file once, on first use, and rewrites the whole file on each
    /// set or delete, where Unity writes on Save or exit. WWW counts unanswered downloads in
    /// Pending.
    /// </summary>
    public static class Time
    {
        public const float FrameLength = 1f / 60f;
        public static float timeScale = 1f;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float realtimeSinceStartup => unscaledTime;
        public static float fixedDeltaTime = 0.02f;
        public static int frameCount { get; private set; }

        internal static void Advance()
        {
            frameCount++;
            unscaledDeltaTime = FrameLength;
            unscaledTime += FrameLength;
            deltaTime = FrameLength * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            timeScale = 1f; time = deltaTime = unscaledTime = unscaledDeltaTime = 0; frameCount = 0;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => EngineHost.WriteLog("", message);
        public static void LogWarning(object message) => EngineHost.WriteLog("warning: ", message);
        public static void LogError(object message) => EngineHost.WriteLog("error: ", message);
        public static void LogException(Exception e) => EngineHost.WriteLog("exception: ", e);
    }

    public enum SystemLanguage { Arabic, Chinese, ChineseSimplified, ChineseTraditional, English, French, German, Indonesian, Italian, Japanese, Korean, Portuguese, Russian, Spanish, Turkish, Unknown }
    public enum RuntimePlatform { Android, IPhonePlayer, WindowsEditor, LinuxPlayer }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static string persistentDataPath => EngineHost.PersistentDataPath;
        /// Host setting: the device's language.
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static NetworkReachability internetReachability = NetworkReachability.NotReachable;
        public static string version = "1.0";
        public static readonly List<string> OpenedUrls = new List<string>();
        /// <summary>
        /// URLs are only recorded and Quit does nothing, where a Unity player opens the URL and
        /// closes the app.
        /// </summary>
        public static void OpenURL(string url) => OpenedUrls.Add(url);
        public static void Quit() { }
    }

    public static class SystemInfo
    {
        /// Host setting: the device's id and model.
        public static string deviceUniqueIdentifier = "3f2a9c41d87b4e06a15c0b9e72d4f813";
        public static string deviceModel = "Stand-in Device";
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, JsonElement>();
                return values;
            }
        }

        static void Set(string key, object value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
            Save();
        }

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
        /// <summary>
        /// A value stored by SetFloat is read here as a truncated int, where Unity keeps each key's
        /// type apart and returns the default.
        /// </summary>
        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? (int)v.GetDouble() : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? (float)v.GetDouble() : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) { Values.Remove(key); Save(); }
        public static void Save() => File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));

        public static void DeleteAll()
        {
            values = new Dictionary<string, JsonElement>();
            if (File.Exists(FilePath)) File.Delete(FilePath);
        }
    }

    public class TextAsset : Object
    {
        public byte[] bytes { get; }
        public string text => System.Text.Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF');
        public TextAsset(byte[] bytes) { this.bytes = bytes; }
        public override string ToString() => text;
    }

    public static class Resources
    {
        /// Loads a file of the game's Resources folder by its path without extension, as a TextAsset.
        public static Object Load(string path)
        {
            string dir = Path.Combine(EngineHost.ResourcesPath, Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(dir)) return null;
            string name = Path.GetFileName(path);
            // Every file comes back as a TextAsset, whatever its kind, and a name that includes
            // the extension also matches, where Unity wants the extension left off.
            string file = Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name || Path.GetFileName(f) == name);
            return file == null ? null : new TextAsset(File.ReadAllBytes(file)) { name = name };
        }

        public static T Load<T>(string path) where T : Object => Load(path) as T;
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true };
        /// <summary>
        /// Unlike Unity's JsonUtility, public properties are written and read too, not only fields.
        /// </summary>
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), Options);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, Options);
    }

    /// Downloads a file:// or http(s):// address. Setting GAME_WEB (e.g. http://127.0.0.1:8080) sends
    /// every http(s) request to that server instead of the address's own host; without it, addresses that are
    /// not on this machine fail at once, since these machines have no internet.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<byte[]> task;
        public string url { get; }
        /// Downloads not yet answered; while any is, a frame of the player loop takes real time.
        internal static int Pending;

        public WWW(string url)
        {
            this.url = url;
            System.Threading.Interlocked.Increment(ref Pending);
            task = Fetch(url);
            task.ContinueWith(t => System.Threading.Interlocked.Decrement(ref Pending));
        }

        public static string Redirect(string address)
        {
            var uri = new Uri(address);
            string web = Environment.GetEnvironmentVariable("GAME_WEB");
            if (!string.IsNullOrEmpty(web)) return web.TrimEnd('/') + uri.PathAndQuery;
            if (!uri.IsLoopback) throw new HttpRequestException("no internet on this machine: " + uri.Host);
            return address;
        }

        static Task<byte[]> Fetch(string address)
        {
            try
            {
                var uri = new Uri(address);
                if (uri.IsFile) return Task.FromResult(File.ReadAllBytes(uri.LocalPath));
                string target = Redirect(address);
                return Task.Run(async () =>
                {
                    using var response = await Client.GetAsync(target);
                    response.EnsureSuccessStatusCode();
                    return await response.Content.ReadAsByteArrayAsync();
                });
            }
            catch (Exception e) { return Task.FromException<byte[]>(e); }
        }

        public bool isDone => task.IsCompleted;
        public override bool keepWaiting => !isDone;
        /// <summary>
        /// Only 0 or 1, where Unity reports the fraction downloaded.
        /// </summary>
        public float progress => isDone ? 1 : 0;
        public string error => task.IsCompleted && !task.IsCompletedSuccessfully ? (task.Exception?.InnerException?.Message ?? "cancelled") : null;
        public byte[] bytes => task.IsCompletedSuccessfully ? task.Result : new byte[0];
        public string text => System.Text.Encoding.UTF8.GetString(bytes);

        public Texture2D texture
        {
            get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; }
        }

        public void LoadImageIntoTexture(Texture2D tex) => tex.LoadImage(bytes);
        public static string EscapeURL(string s) => Uri.EscapeDataString(s ?? "").Replace("%20", "+");
        public void Dispose() { }
    }
}
