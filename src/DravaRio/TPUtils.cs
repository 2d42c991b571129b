/*
 * Extension helpers that copy and merge dictionaries, read the current Unix time in seconds, and
 * turn a push token's bytes into a hex string.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine.Networking;
using UnityEngine;

namespace DravaRio
{
    public static class TPUtils
    {
        // Helper method to make copy of dictionary
		public static Dictionary<TKey, TValue> Copy<TKey,TValue>(this Dictionary<TKey, TValue> source) {
			// Makes a shallow copy: reference-type values are shared, not cloned, and the new
			// dictionary uses the default key comparer instead of the source's.
			return source.ToDictionary(kv => kv.Key, kv => kv.Value);
		}
		
		// Helper method to merge dictionaries
		public static Dictionary<TKey, TValue> Merge<TKey, TValue>(this Dictionary<TKey, TValue> source, params Dictionary<TKey,TValue>[] dictionaries)
		{
			var combinedDict = source.Copy ();
			
			foreach (var dict in dictionaries) {
				if (dict != null) {
				
					// Keys already present win. For example, {a:1} merged with {a:2, b:3} gives
					// {a:1, b:3}. Null dictionaries in the list are skipped.
					var newValues = dict.Where(kv => !combinedDict.ContainsKey(kv.Key));
					var allpairs = combinedDict.Concat(newValues);
					combinedDict = allpairs.ToDictionary (kv => kv.Key, kv => kv.Value);
				}
			}
			
			return combinedDict;
		}

        public static double GetCurrentEpocTime()
        {
            DateTime epoch = new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return (System.DateTime.UtcNow - epoch).TotalSeconds;
        }


        public static string IosBytePushTokenToString (byte[] byteToken)
        {
            if (byteToken == null) {
                return string.Empty;
            }

            // BitConverter gives uppercase pairs such as "0A-FF", and removing the dashes yields
            // "0AFF"; an empty array gives an empty string.
            var tmpToken = BitConverter.ToString (byteToken);

            if (!string.IsNullOrEmpty (tmpToken)) {
                return tmpToken.Replace ("-", string.Empty);
            }

            return string.Empty;
        }
    }
}
