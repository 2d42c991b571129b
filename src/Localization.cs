// The game's texts in each language, from the bundled Localization.csv: a header row
// "KEY,English,Chinese,..." and one row per key. Get falls back to the key when none is found.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class Localization {

	public static string language = "English";

	static Dictionary<string, string> texts;
	static string loadedLanguage;

	public static string Get(string key)
	{
		if (texts == null || loadedLanguage != language) {
			TextAsset csv = (TextAsset)Resources.Load("Localization");
			texts = ReadCSV(csv == null ? new byte[0] : csv.bytes, language);
			loadedLanguage = language;
		}
		string text;
		return texts.TryGetValue(key, out text) ? text : key;
	}

	// Reads the column of the given language; a quoted field may hold commas and doubled quotes.
	public static Dictionary<string, string> ReadCSV(byte[] bytes, string language)
	{
		Dictionary<string, string> result = new Dictionary<string, string>();
		List<List<string>> rows = new List<List<string>>();
		List<string> row = new List<string>();
		StringBuilder field = new StringBuilder();
		string text = Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF');
		bool quoted = false;
		for (int i = 0; i <= text.Length; i++) {
			char c = i < text.Length ? text[i] : '\n';
			if (quoted) {
				if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
				else if (c == '"') quoted = false;
				else field.Append(c);
			}
			else if (c == '"') quoted = true;
			else if (c == ',') { row.Add(field.ToString()); field.Clear(); }
			else if (c == '\n') { row.Add(field.ToString().TrimEnd('\r')); field.Clear(); rows.Add(row); row = new List<string>(); }
			else field.Append(c);
		}
		if (rows.Count == 0)
			return result;
		int column = rows[0].IndexOf(language);
		for (int r = 1; r < rows.Count; r++)
			if (column > 0 && column < rows[r].Count && rows[r][0] != "")
				result[rows[r][0]] = rows[r][column];
		return result;
	}
}
