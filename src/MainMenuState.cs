// The main menu: the treasury on its HUD, the notification popup and the level-up popup.
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MainMenuState : MonoBehaviour {

	public static MainMenuState instance;

	public Text coinsText;
	public Text gemsText;
	public Text levelText;
	public GameObject notificationPopUp;
	public Text notificationTitle;
	public Text notificationMessage;
	public GameObject levelUpPopUp;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Copies the shared static totals into the HUD. Call it after coins, gems or player level
	/// change, because the labels do not follow those values by themselves.
	/// </summary>
	public void UpdateTreasury()
	{
		coinsText.text = GameManager.TC.ToString();
		gemsText.text = GameManager.TG.ToString();
		levelText.text = PlayerExperience.PL.ToString();
	}

	public void DisplayNotificationPopUp(bool show, string title, string message)
	{
		notificationPopUp.SetActive(show);
		notificationTitle.text = title;
		notificationMessage.text = message;
	}

	/// <summary>
	/// Clears the flag that PlayerExperience.CalculatePlayerExperience sets when the level rises,
	/// and does so before opening the popup. A caller that checks the flag therefore starts this
	/// only once per rise.
	/// </summary>
	public IEnumerator ShowPlayerLevelUp()
	{
		Global.isPlayerLevelUp = false;
		levelUpPopUp.SetActive(true);
		UpdateTreasury();
		yield return null;
	}
}
