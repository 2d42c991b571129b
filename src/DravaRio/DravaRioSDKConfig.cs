/*
 * Stores one game's third-party service settings in a Unity asset and fills them from an encoded
 * configuration key. InitFromConfigKeyString turns a GameConfigInfo's key from Base64 into UTF-8
 * JSON, parses it with the Adjust SDK's JSON parser, and copies nested values into the serialized
 * fields alongside the identity fields from GameConfigInfo. The public properties read those
 * fields back; for the CRM and analytics values, the sandbox flag picks between sandbox and
 * production. IsValid checks the two required values, and LoadFromResources fetches the stored
 * asset at runtime. Init forces sandbox mode on, so SetSandboxMode must be called after it to
 * change that.
 */
using UnityEngine;
using System;
using System.Text;
using Adj = com.adjust.sdk;

namespace DravaRio {
    /// <summary>
    /// Input to InitFromConfigKeyString: the game identity fields are copied across as they are,
    /// and configKey carries the encoded settings.
    /// </summary>
    [Serializable]
    public class GameConfigInfo {
        [SerializeField]
        public string gameName;
        [SerializeField]
        public string gameId;
        [SerializeField]
        public string gameIdAbbr;
        [SerializeField]
        public string systemId;
        /// <summary>
        /// Expected to be Base64 of UTF-8 JSON; any other text makes the decode throw, and the init
        /// method's catch then logs an error.
        /// </summary>
        [SerializeField]
        public string configKey;
    }

    [Serializable]
    public class DravaRioSDKConfig : ScriptableObject {
        /// <summary>
        /// Stamped from TPSDKVersion.version each time the config is initialised from a key; no
        /// property reads it back.
        /// </summary>
        [SerializeField] private string _sdkVersionAtConfigTime;
        [SerializeField] private string _configVersion;
        [SerializeField] private string _tpApiKey;
        [SerializeField] private string _tpSystemId;
        [SerializeField] private string _tpGameName;
        [SerializeField] private string _tpGameId;
        [SerializeField] private string _tpGameIdAbbr;
        [SerializeField] private string _registrationEndpoint;
        /// <summary>
        /// Keeps the key in its encoded form, exactly as passed in, so ConfigKey returns the same
        /// string that was decoded.
        /// </summary>
        [SerializeField] private string _configurationKey;
        [SerializeField] private string _gcmSenderId;
        [SerializeField] private string _adjustAppTokenIos;
        [SerializeField] private string _adjustAppTokenAndroid;
        [SerializeField] private string _adjustIosUniversalLinkHash;
        [SerializeField] private string _adjustAppLaunchIos;
        [SerializeField] private string _adjustAppLaunchAndroid;
        [SerializeField] private string _adjustTutorialCompleteIos;
        [SerializeField] private string _adjustTutorialCompleteAndroid;
        [SerializeField] private string _adjustIapBuyIos;
        [SerializeField] private string _adjustIapBuyAndroid;
        [SerializeField] private string _adjustAdEventIos;
        [SerializeField] private string _adjustAdEventAndroid;
        [SerializeField] private string _adjustCSEventIos;
        [SerializeField] private string _adjustCSEventAndroid;
        [SerializeField] private string _adjustLevelProgressEventIos;
        [SerializeField] private string _adjustLevelProgressEventAndroid;
        [SerializeField] private string _adjustCustomEventIos;
        [SerializeField] private string _adjustCustomEventAndroid;
        [SerializeField] private string _hsApiKey;
        [SerializeField] private string _hsDomain;
        [SerializeField] private string _hsAndroidAppId;
        [SerializeField] private string _hsIosAppId;
        [SerializeField] private string _supersonicAppKeyAndroid;
        [SerializeField] private string _supersonicAppKeyIos;
        /// <summary>
        /// These numeric ids keep their default of 0 when the key omits them, because init only
        /// assigns them after a non-empty check.
        /// </summary>
        [SerializeField] private int _swrveIosAppIdProd;
        [SerializeField] private string _swrveIosApiKeyProd;
        [SerializeField] private int _swrveAndroidAppIdProd;
        [SerializeField] private string _swrveAndroidApiKeyProd;
        [SerializeField] private int _swrveIosAppIdSandbox;
        [SerializeField] private int _swrveAndroidAppIdSandbox;
        [SerializeField] private string _swrveIosApiKeySandbox;
        [SerializeField] private string _swrveAndroidApiKeySandbox;
        [SerializeField] private string _awsAppIdProd;
        [SerializeField] private string _awsAppIdSandbox;
        [SerializeField] private string _awsIdentityPoolId;
        /// <summary>
        /// Selects sandbox or production values in SwrveAppId, SwrveApiKey and AwsAppId; init sets
        /// it to true.
        /// </summary>
        [SerializeField] private bool _sandboxMode;
        /// <summary>
        /// Both tracking flags start true on a new asset and, unlike the other settings, can be
        /// changed through their property setters.
        /// </summary>
        [SerializeField] private bool _trackPlayerName = true;
        [SerializeField] private bool _trackPlayerEmail = true;
        
        public enum AttributionSDKs { ADJUST, APSALAR };

        public string ConfigVersion { get { return _configVersion;} }

        public string TpApiKey { get { return _tpApiKey;} }
        public string TpSystemId { get { return _tpSystemId;} }
        public string TpGameName { get { return _tpGameName;} }
        public string TpGameId { get { return _tpGameId;} }
        public string TpGameIdAbbr { get { return _tpGameIdAbbr;} }
        public string RegistrationEndpoint { get { return _registrationEndpoint;} }
        public string ConfigKey { get { return _configurationKey; } }
        public string GCMSenderId { get { return _gcmSenderId; } }

        /// <summary>
        /// Reads the Android token field; IsValid treats an empty value here as an invalid config.
        /// </summary>
        public string AdjustAppToken { get { return _adjustAppTokenAndroid; } }
        public string AdjustIosUniversalLinkHash { get { return _adjustIosUniversalLinkHash; } }    
        public string AdjustAppLaunchToken { get { return _adjustAppLaunchAndroid;} }
        public string AdjustTutorialComplete { get { return _adjustTutorialCompleteAndroid;} }
        public string AdjustIapBuy { get { return _adjustIapBuyAndroid;} }
        public string AdjustAdEvent { get { return _adjustAdEventAndroid;} }
        public string AdjustCSEvent { get { return _adjustCSEventAndroid;} }
        public string AdjustLevelProgressEvent { get { return _adjustLevelProgressEventAndroid;} }
        public string AdjustCustomEvent { get { return _adjustCustomEventAndroid;} }

        public string HelpshiftApiKey { get { return _hsApiKey; } }
        public string HelpshiftDomain { get { return _hsDomain; } }
        /// <summary>
        /// Returns the same field as HelpShiftAppId_Android.
        /// </summary>
        public string HelpshiftAppId_CurrentPlatform { get { return  _hsAndroidAppId; } }
        public string HelpShiftAppId_Android { get { return _hsAndroidAppId; } }
        public string HelpShiftAppId_Ios { get { return _hsIosAppId; } }

        public string SuperSonicAppKey { get { return _supersonicAppKeyAndroid; } }

        /// <summary>
        /// With SandboxMode true and the sandbox Android id stored as 42, this returns 42; with it
        /// false, it returns the production Android id, which is 0 if the key had none.
        /// </summary>
        public int SwrveAppId { get { return SandboxMode ? _swrveAndroidAppIdSandbox : _swrveAndroidAppIdProd; } }
        public string SwrveApiKey { get { return SandboxMode ? _swrveAndroidApiKeySandbox : _swrveAndroidApiKeyProd; } }

        /// <summary>
        /// Uses the same sandbox switch as the CRM properties, so one SetSandboxMode call moves all
        /// three together.
        /// </summary>
        public string AwsAppId { get { return SandboxMode ? _awsAppIdSandbox : _awsAppIdProd; } }
        public string AwsIdentityPoolId { get { return _awsIdentityPoolId; } }

        public bool SandboxMode { get { return _sandboxMode; } }

        /// <summary>
        /// Unlike the fields filled from the key, these two settings can be changed at runtime
        /// through their setters.
        /// </summary>
        public bool TrackPlayerName { get {return _trackPlayerName;} set {_trackPlayerName = value;} }
        public bool TrackPlayerEmail { get {return _trackPlayerEmail;} set {_trackPlayerEmail = value;} }

        /// <summary>
        /// Fills the fields in a fixed order, so a throw partway through keeps every field assigned
        /// before it and leaves the later ones as they were. Calling it again overwrites each field
        /// it reaches, except the optional CRM values that are skipped when empty, which keep their
        /// earlier values.
        /// </summary>
        public void InitFromConfigKeyString(GameConfigInfo configInfo) {
            try {
                // Throws FormatException on text that is not valid Base64, before any field has
                // been changed.
                var utf8BytesArray = Convert.FromBase64String(configInfo.configKey);
                var configurationKeyJson = Encoding.UTF8.GetString(utf8BytesArray, 0, utf8BytesArray.Length);
                var configurationKeyObject = Adj.JSON.Parse(configurationKeyJson);
                // Set only after the JSON parse succeeds, so a key that fails to decode leaves the
                // previous sandbox setting in place.
                _sandboxMode = true;
                // Records which SDK build produced these settings.
                _sdkVersionAtConfigTime = TPSDKVersion.version;
                _configVersion = (string)configurationKeyObject["config_version"];
                _tpApiKey = (string)configurationKeyObject["tp_api_key"];
                // These identity values come from the GameConfigInfo itself, not from the decoded
                // JSON.
                _tpSystemId = configInfo.systemId;
                _tpGameName = configInfo.gameName;
                _tpGameId = configInfo.gameId;
                _tpGameIdAbbr = configInfo.gameIdAbbr;
                _registrationEndpoint = (string)configurationKeyObject["registration_endpoint"];
                _configurationKey = configInfo.configKey;
                _gcmSenderId = (string)configurationKeyObject["gcm_sender_id"];

                // The attribution section is read as two parallel sets of tokens, one per
                // platform, each with the same keys.
                _adjustAppTokenIos = (string)configurationKeyObject["attribution"]["adjust_ios"]["app_token"];
                _adjustAppLaunchIos = (string)configurationKeyObject["attribution"]["adjust_ios"]["app_launch"];
                _adjustIosUniversalLinkHash = (string)configurationKeyObject["attribution"]["adjust_ios"]["universal_link_hash"];
                _adjustTutorialCompleteIos = (string)configurationKeyObject["attribution"]["adjust_ios"]["tutorial_complete"];
                _adjustIapBuyIos = (string)configurationKeyObject["attribution"]["adjust_ios"]["iap_buy"];
                _adjustAdEventIos = (string)configurationKeyObject["attribution"]["adjust_ios"]["ad_event"];
                _adjustCSEventIos = (string)configurationKeyObject["attribution"]["adjust_ios"]["cs_event"];
                _adjustLevelProgressEventIos = (string)configurationKeyObject["attribution"]["adjust_ios"]["level_progress_event"];
                _adjustCustomEventIos = (string)configurationKeyObject["attribution"]["adjust_ios"]["custom_event"];
                _adjustAppTokenAndroid = (string)configurationKeyObject["attribution"]["adjust_android"]["app_token"];
                _adjustAppLaunchAndroid = (string)configurationKeyObject["attribution"]["adjust_android"]["app_launch"];
                _adjustTutorialCompleteAndroid = (string)configurationKeyObject["attribution"]["adjust_android"]["tutorial_complete"];
                _adjustIapBuyAndroid = (string)configurationKeyObject["attribution"]["adjust_android"]["iap_buy"];
                _adjustAdEventAndroid = (string)configurationKeyObject["attribution"]["adjust_android"]["ad_event"];
                _adjustCSEventAndroid = (string)configurationKeyObject["attribution"]["adjust_android"]["cs_event"];
                _adjustLevelProgressEventAndroid = (string)configurationKeyObject["attribution"]["adjust_android"]["level_progress_event"];
                _adjustCustomEventAndroid = (string)configurationKeyObject["attribution"]["adjust_android"]["custom_event"];

                _hsApiKey = (string)configurationKeyObject["customersupport"]["api_key"];
                _hsDomain = (string)configurationKeyObject["customersupport"]["domain"];
                _hsAndroidAppId = (string)configurationKeyObject["customersupport"]["app_id"]["android"];
                _hsIosAppId = (string)configurationKeyObject["customersupport"]["app_id"]["ios"];

                _supersonicAppKeyAndroid = (string)configurationKeyObject["ads"]["supersonic"]["app_key"]["android"];
                _supersonicAppKeyIos = (string)configurationKeyObject["ads"]["supersonic"]["app_key"]["ios"];
          
                // Each CRM value is optional: an empty or missing entry only logs a warning and
                // leaves the field unchanged, instead of aborting the whole load.
                var swrveIosAppIdProdObj = configurationKeyObject["crm"]["swrve"]["prod"]["app_id"]["ios"];
                if(string.IsNullOrEmpty((string)swrveIosAppIdProdObj)) {
                    Debug.LogWarning("CRM system settings not included in app config[1]");
                } else {
                    // A numeric string such as "1234" is stored as 1234; non-numeric text makes
                    // int.Parse throw, which jumps to the catch and skips every remaining
                    // assignment.
                    _swrveIosAppIdProd = int.Parse((string)swrveIosAppIdProdObj);
                }
                var swrveAndroidAppIdProdObj = configurationKeyObject["crm"]["swrve"]["prod"]["app_id"]["android"];
                if(string.IsNullOrEmpty((string)swrveAndroidAppIdProdObj)) {
                    Debug.LogWarning("CRM system settings not included in app config[1]");
                } else {
                    _swrveAndroidAppIdProd = int.Parse((string)swrveAndroidAppIdProdObj);
                }

                var swrveIosAppIdSandboxObj = configurationKeyObject["crm"]["swrve"]["sandbox"]["app_id"]["ios"];
                if(string.IsNullOrEmpty((string)swrveIosAppIdSandboxObj)) {
                    Debug.LogWarning("CRM system settings not included in app config[1]");
                } else {
                    _swrveIosAppIdSandbox = int.Parse((string)swrveIosAppIdSandboxObj);
                }
                var swrveAndroidAppIdSandboxObj = configurationKeyObject["crm"]["swrve"]["sandbox"]["app_id"]["android"];
                if(string.IsNullOrEmpty((string)swrveAndroidAppIdSandboxObj)) {
                    Debug.LogWarning("CRM system settings not included in app config[1]");
                } else {
                    _swrveAndroidAppIdSandbox = int.Parse((string)swrveAndroidAppIdSandboxObj);
                }

                // The API keys take the same optional path as the ids but are stored as strings
                // without parsing.
                var swrveIosApiKeyProdObj = configurationKeyObject["crm"]["swrve"]["prod"]["api_key"]["ios"];
                if(string.IsNullOrEmpty((string)swrveIosApiKeyProdObj)) {
                    Debug.LogWarning("CRM system settings not included in app config[1]");
                } else {
                    _swrveIosApiKeyProd = (string)swrveIosApiKeyProdObj;
                }
                var swrveAndroidApiKeyProdObj = configurationKeyObject["crm"]["swrve"]["prod"]["api_key"]["android"];
                if(string.IsNullOrEmpty((string)swrveAndroidApiKeyProdObj)) {
                    Debug.LogWarning("CRM system settings not included in app config[1]");
                } else {
                    _swrveAndroidApiKeyProd = (string)swrveAndroidApiKeyProdObj;
                }

                var swrveIosApiKeySandboxObj = configurationKeyObject["crm"]["swrve"]["sandbox"]["api_key"]["ios"];
                if(string.IsNullOrEmpty((string)swrveIosApiKeySandboxObj)) {
                    Debug.LogWarning("CRM system settings not included in app config[1]");
                } else {
                    _swrveIosApiKeySandbox = (string)swrveIosApiKeySandboxObj;
                }
                var swrveAndroidApiKeySandboxObj = configurationKeyObject["crm"]["swrve"]["sandbox"]["api_key"]["android"];
                if(string.IsNullOrEmpty((string)swrveAndroidApiKeySandboxObj)) {
                    Debug.LogWarning("CRM system settings not included in app config[1]");
                } else {
                    _swrveAndroidApiKeySandbox = (string)swrveAndroidApiKeySandboxObj;
                }

                // The analytics values are read without the empty check used for the CRM section,
                // so whatever the cast yields is stored as is.
                _awsAppIdProd = (string)configurationKeyObject["analytics"]["awsma"]["prod"]["app_id"];
                _awsAppIdSandbox = (string)configurationKeyObject["analytics"]["awsma"]["sandbox"]["app_id"];
                _awsIdentityPoolId = (string)configurationKeyObject["analytics"]["awsma"]["identity_pool_id"];
            } catch {
                // Logs the failure instead of rethrowing, so callers cannot tell from the return
                // whether init succeeded; IsValid is the later check.
                TPLogger.LogError("ConfigKey parsing failed - please check that you've entered a valid key during setup", true);
            }
        }

        /// <summary>
        /// Call this after InitFromConfigKeyString, since init sets the flag back to true.
        /// </summary>
        public void SetSandboxMode(Boolean sandboxModeOn) {
            _sandboxMode = sandboxModeOn;
        }

        /// <summary>
        /// Checks only TpApiKey and AdjustAppToken; every other setting may be empty and the config
        /// still counts as valid.
        /// </summary>
        public bool IsValid {
            get {
                // Do a sanity check for required fields
                if(string.IsNullOrEmpty(TpApiKey) || string.IsNullOrEmpty(AdjustAppToken)) {
                    // The message lists each missing value. With an empty API key and a present
                    // token, it reads "Config is invalid:" followed by "tp api key missing" on the
                    // next line.
                    TPLogger.LogError("Config is invalid:\n" + (string.IsNullOrEmpty(TpApiKey) ? "tp api key missing\n" : "") + (string.IsNullOrEmpty(AdjustAppToken) ? "adjust app token missing" : ""), true);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Builds one "label: value" line per setting, using the properties and not the raw fields,
        /// so the output reflects the current sandbox choice. It also prints API keys in plain
        /// text.
        /// </summary>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.AppendFormat ("adjust app token: {0}\n", AdjustAppToken);
            sb.AppendFormat ("adjust app_launch: {0}\n", AdjustAppLaunchToken);
            sb.AppendFormat ("adjust tutorial_complete: {0}\n", AdjustTutorialComplete);
            sb.AppendFormat ("adjust iap_buy: {0}\n", AdjustIapBuy);
            sb.AppendFormat ("adjust view_ad: {0}\n", AdjustAdEvent);
            sb.AppendFormat ("adjust cs_event: {0}\n", AdjustCSEvent);
            sb.AppendFormat ("adjust level_progress_event: {0}\n", AdjustLevelProgressEvent);
            sb.AppendFormat ("adjust custom_event: {0}\n", AdjustCustomEvent);
            sb.AppendFormat ("hs api key: {0}\n", HelpshiftApiKey);
            sb.AppendFormat ("hs domain: {0}\n", HelpshiftDomain);
            sb.AppendFormat ("hs app id: {0}\n", HelpshiftAppId_CurrentPlatform);
            sb.AppendFormat ("supersonic app key: {0}\n", SuperSonicAppKey);
            sb.AppendFormat ("swrve app id: {0}\n", SwrveAppId);
            sb.AppendFormat ("swrve api key: {0}\n", SwrveApiKey);
            sb.AppendFormat ("aws app id: {0}\n", AwsAppId);
            sb.AppendFormat ("aws identity pool id: {0}\n", AwsIdentityPoolId);
            sb.AppendFormat ("tp api key: {0}\n", TpApiKey);
            sb.AppendFormat ("tp system id: {0}\n", TpSystemId);
            sb.AppendFormat ("tp game name: {0}\n", TpGameName);
            sb.AppendFormat ("tp game id: {0}\n", TpGameId);
            sb.AppendFormat ("tp game id abbr: {0}\n",TpGameIdAbbr);
            // Last entry, with no trailing newline.
            sb.AppendFormat ("gcm sender id: {0}", GCMSenderId);
            return sb.ToString();
        }

        /// <summary>
        /// Looks up an asset named DravaRioSDKConfig in a Resources folder and returns null when
        /// none exists, so callers must handle a missing config.
        /// </summary>
        public static DravaRioSDKConfig LoadFromResources() {
            var loadedConfigAsset = Resources.Load<DravaRioSDKConfig>("DravaRioSDKConfig");
            if(loadedConfigAsset == null) {
                return null;
            }
            return loadedConfigAsset;
        }
    }
    /// <summary>
    /// The version string here is copied into each config when InitFromConfigKeyString runs.
    /// </summary>
    public static class TPSDKVersion {
        public static string name = "tp-unity-sdk";
        public static string version = "2.5.4";
    }
}
