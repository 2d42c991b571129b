/*
 * Holds the settings used to reach the configuration store: game, collection and database names,
 * plus document IDs. adConfigDocId picks one of two ad configuration IDs from the device's country
 * code.
 */
namespace AssemblyCSharp
{
	public class Constant
	{
		public string apiKey ="YOUR_API_KEY";
		public string secretKey = "YOUR_SECRET_KEY";
		public string gameName = "FoodTruckChef";
		public string collectionName = "ConfigData";
		public string dbName = "GAMEBALANCESHEETS";
		public string configDocId = "57e90e97e4b051425ea7ddd7";
		
		public string adConfigDocId
		{
			// A native Android call fetches the country code on every read. The code is compared
			// exactly against a listed set of two- and three-letter codes, and any other value
			// gets the second ID.
			get{
				string country = GetCountryCode();
				if(country=="bd" || country == "bgd" || country == "bt" || country == "btn" || country == "in" || country == "ind" || country == "mv" || country == "mdv" || country == "pk" || country == "pak" || country == "np" || country == "npl" || country == "lk" || country == "lka")
				{
					return "578e21bae4b00ec723e0c91d";
				}
				return "57b58b90e4b03ef8099040b4";
			}
		}
		private static string GetCountryCode()
		{
			using (UnityEngine.AndroidJavaClass ajc = new UnityEngine.AndroidJavaClass("com.solvalor.android.AndroidNative"))
				return  ajc.CallStatic<string>("getCountryCode");
		}


	}
	
		
}
