// Loads the game balance and ad configuration on the splash screen: the saved copies when
// there are any, else the bundled ServerData and ServerDataForAd resources.
using System.IO;
using AdAssemblyCSharp;
using ConfigCSharp;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ServerDataHandler : MonoBehaviour {

	public static ServerDataHandler instance;
	public static float progressCounter;
	public static string reachedCounter = "";

	public Text loadingText;
	public GameObject fbUI;
	public string nextSceneName = "MainMenu";

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		if (IsFileExists(Path.GetFileNameWithoutExtension(ConfigResponse.SaveFile)))
			new ConfigResponse().ReadDataFromText();
		else
			CallLoadOfflineGameData();
		CallLoadOfflineAdConfig();
	}

	public bool IsFileExists(string fileName)
	{
		return File.Exists(Path.Combine(Application.persistentDataPath, fileName + ".txt"));
	}

	// The bundled balance data is saved encrypted like a download, then read back.
	public void CallLoadOfflineGameData()
	{
		TextAsset data = (TextAsset)Resources.Load("ServerData");
		new ConfigResponse().WriteDataIntoText(data.text);
	}

	public void CallLoadOfflineAdConfig()
	{
		new AdConfigResponse().ReadDataFromText();
	}

	// Shows the Facebook connect panel once the store data is ready.
	public void SetFBUI()
	{
		if (fbUI != null)
			fbUI.SetActive(true);
	}

	public void LoadNextScene()
	{
		SceneManager.LoadScene(nextSceneName);
	}
}
