/*
 * Handles ad configuration text. OnSuccess keeps the response as a string, and WriteAdDataIntoText
 * saves given text to ServerDataForAd.txt under persistentDataPath and then rereads it.
 * OnException records the error text and asks ServerDataHandler to load the offline ad
 * configuration.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using MiniJSON;

namespace AdAssemblyCSharp
{
	public class AdConfigResponse
	{

		private string result = string.Empty;
		
		public AdConfigResponse ()
		{

		}

		public void OnSuccess (object obj)
		{
			result=obj.ToString ();				
		}	

		public void WriteAdDataIntoText(string fileData)
		{
			StreamWriter swf = new StreamWriter (Application.persistentDataPath + "/ServerDataForAd.txt");
			swf.WriteLine (fileData);
			swf.Close ();
			ReadDataFromText ();
		}

		public void ReadDataFromText()
		{
			// When no saved copy exists, the bundled ServerDataForAd resource is first copied into
			// persistentDataPath, so the read below has a file at the same path.
			if(ServerDataHandler.instance.IsFileExists("ServerDataForAd")==false)
			{
				TextAsset tx=(TextAsset)Resources.Load("ServerDataForAd");
				if(tx==null)
				{
					tx=(TextAsset)Resources.Load("ServerDataForAd");
				}
				StreamWriter swf = new StreamWriter (Application.persistentDataPath + "/ServerDataForAd.txt");
				swf.WriteLine (tx.text);
				swf.Close ();
			}
			
			try
			{
				// The text is read back from disk rather than taken directly from the caller, so
				// both writes and first launches go through the same parse.
				StreamReader srf=new StreamReader(Application.persistentDataPath+"/ServerDataForAd.txt");  
				string dataString =srf.ReadToEnd();
				srf.Close();
				ParseAdConfigData(dataString);
			}
			catch(Exception)
			{
			}
			
		}

		public void ParseAdConfigData(string jsonString)
		{
			Dictionary <string,object>gameData = Json.Deserialize(jsonString) as Dictionary<string,object>;
		}

		public void OnException (Exception e)
		{
			result = e.ToString ();
			ServerDataHandler.instance.CallLoadOfflineAdConfig();
		}

		public string getResult()
		{
			return result;
		}	
	}
}
