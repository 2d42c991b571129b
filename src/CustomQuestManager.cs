// The three daily quests on the achievements screen and whether each reward was claimed.
using System;

[Serializable]
public class CustomQuest
{
	public bool isClaimed;
}

public class CustomQuestManager {

	public static CustomQuest[] currentQuest = { new CustomQuest(), new CustomQuest(), new CustomQuest() };
}
