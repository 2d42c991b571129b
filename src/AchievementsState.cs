// The achievements screen; keeps each daily quest's unpaid reward and shows it, or "CLAIMED" once paid.
using UnityEngine;
using UnityEngine.UI;

public class AchievementsState : MonoBehaviour {

	public static int[] currentQuestRewardAmount = new int[3];

	public Text[] questRewardTexts = new Text[0];

	public void SetQuestUI () {
		for (int i = 0; i < questRewardTexts.Length && i < CustomQuestManager.currentQuest.Length; i++) {
			questRewardTexts [i].text = CustomQuestManager.currentQuest [i].isClaimed ? "CLAIMED" : currentQuestRewardAmount [i].ToString ();
		}
	}
}
