/*
 * Stores and loads the game balance data. WriteDataIntoText encrypts downloaded JSON with
 * RijndaleEnc and JsonEncryptionKey, replaces ServerData.txt under persistentDataPath, and
 * immediately calls ReadDataFromText. That method decrypts the file and hands the text to
 * ParseGameDataResult, which feeds each system's parser in turn. OnException falls back to
 * ServerDataHandler's offline game data.
 */
using UnityEngine;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using MiniJSON;

namespace ConfigCSharp
{
	public class ConfigResponse
	{

		private string result = string.Empty;
	
		public bool initFlurryAnalytics=true;  

		public static readonly string SaveFile="ServerData.txt";
	
		public static readonly string JsonEncryptionKey="YOUR_JSON_ENCRYPTION_KEY";
	
	
		
		
		private string SecretKey;
		private string filename;

		public ConfigResponse ()
		{
		}

		public void OnSuccess (object obj)
		{
			result=obj.ToString ();				
		}	

		public void WriteDataIntoText(string fileData)
		{
			filename=Path.Combine(Application.persistentDataPath,ConfigResponse.SaveFile);
	
			RijndaleEnc rijndaleEnc=new RijndaleEnc();
			byte[] encrptedBytes=rijndaleEnc.Encrypt(fileData,ConfigResponse.JsonEncryptionKey);
			
			
			// Any existing file is deleted before the new encrypted bytes are written.
			if(File.Exists(filename))
			{
				File.Delete(filename);
			}
			File.WriteAllBytes(filename,encrptedBytes);
			
			ReadDataFromText();
		}

		public void ReadDataFromText()
		{
			 filename=Path.Combine(Application.persistentDataPath, ConfigResponse.SaveFile);
			 RijndaleEnc rijndaleEnc=new RijndaleEnc();
			 byte[] filBytes=File.ReadAllBytes(filename);
			 string dataString=rijndaleEnc.Decrypt(filBytes,ConfigResponse.JsonEncryptionKey);
			// Each step appends a token to ServerDataHandler.reachedCounter so that how far
			// loading got can be read afterwards. If UpgradeManager throws, for example, the
			// counter ends with "23 24 25 26 100 EXEC ". progressCounter is set to 0.1 only after
			// every parser has finished.
			try
			{
				ServerDataHandler.reachedCounter+="23 ";
				ServerDataHandler.reachedCounter+="24 ";
				ServerDataHandler.reachedCounter+="25 ";
				ServerDataHandler.reachedCounter+="26 ";
				ParseGameDataResult(dataString);
				ServerDataHandler.reachedCounter+="27 ";
				ServerDataHandler.progressCounter=0.1f;
			}
			catch(Exception)
			{
				ServerDataHandler.reachedCounter+="EXEC ";
			}
		}

		public void ParseGameDataResult(string jsonString)
		{
			// Global.gameData is set before any parser runs, and every parser reads that same
			// string in this fixed order. The tokens from 100 to 900 between the calls show the
			// last parser that was reached.
			Global.gameData=jsonString;
			ServerDataHandler.reachedCounter+="100 ";
			UpgradeManager.ParseUpgradeData(Global.gameData);
			ServerDataHandler.reachedCounter+="200 ";
			DailyRewardSystem.ParseDailyRewardData(Global.gameData);
			ServerDataHandler.reachedCounter+="300 ";
			InAppPurchaseScript.ParseIAPData(Global.gameData);
			ServerDataHandler.reachedCounter+="400 ";
			Products.ParseProductDetails(Global.gameData);
			ServerDataHandler.reachedCounter+="500 ";
			Ingredients.ParseIngredientDetails(Global.gameData);
			ServerDataHandler.reachedCounter+="600 ";
			CustomAchievementsManager.ParseAchievementData(Global.gameData);
			ServerDataHandler.reachedCounter+="700 ";
			MissionSystemManager.ParseMissionData(Global.gameData);
			ServerDataHandler.reachedCounter+="800 ";
			FryingPanDetails.ParseDishBurnTime(Global.gameData);
			ServerDataHandler.reachedCounter+="900 ";
			PlayerExperience.ParseRefillCost(Global.gameData);	


		}

		public void OnException (Exception e)
		{
			result = e.ToString ();
			ServerDataHandler.instance.CallLoadOfflineGameData();
		}

		public string getResult()
		{
			return result;
		}

		private static string GenerateKey()
	{
		DESCryptoServiceProvider desCrypto =(DESCryptoServiceProvider)DESCryptoServiceProvider.Create();
		return ASCIIEncoding.ASCII.GetString(desCrypto.Key);
	}
	}
}
