// Texts of the server-controlled store, loaded from the CSV the store data brings, in the
// same form as Localization.csv. Get falls back to the key when none is found.
using System.Collections.Generic;

public class ServerControlLocalization {

	public static string language = "English";

	static byte[] csv = new byte[0];
	static Dictionary<string, string> texts;
	static string loadedLanguage;

	// With merge set, the new rows are added to those already loaded.
	public static void LoadCSV(byte[] bytes, bool merge)
	{
		csv = bytes;
		Dictionary<string, string> old = merge ? texts : null;
		texts = Localization.ReadCSV(csv, language);
		loadedLanguage = language;
		if (old != null)
			foreach (KeyValuePair<string, string> pair in old)
				if (!texts.ContainsKey(pair.Key))
					texts[pair.Key] = pair.Value;
	}

	public static string Get(string key)
	{
		if (texts == null || loadedLanguage != language)
			LoadCSV(csv, false);
		string text;
		return texts.TryGetValue(key, out text) ? text : key;
	}
}
