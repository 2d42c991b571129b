/*
 * Spawns a single coin, gold or experience pickup at a start position and passes it a target
 * position and reward ids through its MoveCollectable component. The public Generate methods
 * differ only in the flags they pass to one coroutine, IntializeObjs, and in the isMenuHUD value
 * they set on the shared instance; every one except GenerateCoinsInGame sets it true. For quest
 * rewards, the coroutine itself credits the stored amount to GameManager, marks the quest claimed
 * and saves that flag. As a result, a quest pays out only once even if a pickup is spawned for it
 * again.
 */
using System.Collections;


using System.Collections.Generic;

using UnityEngine;



public class GenerateCollectableCoins : MonoBehaviour
{
    public Transform parentObj;
    public GameObject coinObj;
    public GameObject coinObjInGame, goldObj, xpObj;
    public GameObject coinObjFortuneWheel, goldObjFortuneWheel;
    public Animator inGameHUDCoinAnimator;
    public Animator inMenuHUDCoinAnimator;
    public Animator inMenuHUDGoldAnimator;
    public Animator inMenuHUDXPAnimator;
    /// <summary>
    /// Kept by the first component to wake, since later ones leave it alone. Every Generate method
    /// writes isMenuHUD on this shared instance rather than on itself.
    /// </summary>
    public static GenerateCollectableCoins instance;
    /// <summary>
    /// Set false in Start and by GenerateCoinsInGame, and true by every other Generate method. It
    /// is not read in this class.
    /// </summary>
    public bool isMenuHUD;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    /// <summary>
    /// Repeats the Awake assignment in case instance is still null by Start, then clears isMenuHUD
    /// until a Generate call sets it.
    /// </summary>
    void Start()
    {
        if (instance == null)
            instance = this;

        isMenuHUD = false;
    }

    public void GenerateCoinsForAchievement(int size, Vector3 startPos, Vector3 targetPos, int id)
    {
        instance.isMenuHUD = true;

        // The coroutine runs on this component even though the flag is written on instance. If
        // this object is disabled or destroyed, Unity stops the coroutine and the spawn does not
        // happen.
        StartCoroutine(IntializeObjs(size, startPos, targetPos, false, false, false, true, id, false, -1, -1, false, -1));
    }

    public void GenerateXPForAchievement(int size, Vector3 startPos, Vector3 targetPos, int id)
    {
        instance.isMenuHUD = true;

        StartCoroutine(IntializeObjs(size, startPos, targetPos, false, true, false, true, id, false, -1, -1, false, -1));
    }

    public void GenerateCoinsForMission(int size, Vector3 startPos, Vector3 targetPos, int missionSetId, int missionid)
    {
        instance.isMenuHUD = true;

        StartCoroutine(IntializeObjs(size, startPos, targetPos, false, false, false, false, -1, true, missionSetId, missionid, false, -1));
    }

    public void GenerateXPForMission(int size, Vector3 startPos, Vector3 targetPos, int missionSetId, int missionid)
    {
        instance.isMenuHUD = true;

        StartCoroutine(IntializeObjs(size, startPos, targetPos, false, true, false, false, -1, true, missionSetId, missionid, false, -1));
    }

    public void GenerateCoinsForQuest(int size, Vector3 startPos, Vector3 targetPos, int questId)
    {
        instance.isMenuHUD = true;

        StartCoroutine(IntializeObjs(size, startPos, targetPos, false, false, false, false, -1, false, -1, -1, true, questId));
    }

    public void GenerateGoldForQuest(int size, Vector3 startPos, Vector3 targetPos, int questId)
    {
        instance.isMenuHUD = true;

        StartCoroutine(IntializeObjs(size, startPos, targetPos, true, false, false, false, -1, false, -1, -1, true, questId));
    }

    public void GenerateCoins(int size, Vector3 startPos, Vector3 targetPos)
    {
        instance.isMenuHUD = true;

        StartCoroutine(IntializeObjs(size, startPos, targetPos, false, false, false, false, -1, false, -1, -1, false, -1));
    }

    public void GenerateCoinsInGame(int size, Vector3 startPos, Vector3 targetPos)
    {
        instance.isMenuHUD = false;
        StartCoroutine(IntializeObjs(size, startPos, targetPos, false, false, true, false, -1, false, -1, -1, false, -1));
    }

    public void GenerateXP(int size, Vector3 startPos, Vector3 targetPos)
    {
        instance.isMenuHUD = true;
        StartCoroutine(IntializeObjs(size, startPos, targetPos, false, true, false, false, -1, false, -1, -1, false, -1));
    }

    public void GenerateGolds(int size, Vector3 startPos, Vector3 targetPos)
    {
        instance.isMenuHUD = true;
        StartCoroutine(IntializeObjs(size, startPos, targetPos, true, false, false, false, -1, false, -1, -1, false, -1));
    }

    /// <summary>
    /// The parameters pick the pickup type and its reward tags. A value of -1 marks an id as
    /// unused, and the &gt; -1 checks below skip tagging in that case.
    /// </summary>
    IEnumerator IntializeObjs(int size, Vector3 startPos, Vector3 targetPos, bool isGold, bool isXP, bool isInGameCoin, bool isAchievement, int id, bool isMission, int setID, int missionId, bool isQuest, int questId)
    {
        int i = 0;

        // size is capped at 1, so each call spawns at most one pickup, and a size of zero or less
        // spawns none.
        if (size > 1)
            size = 1;

        while (i < size)
        {
            GameObject obj;

            // XP takes priority over gold, and gold over coins. With isXP true, the gold and
            // in-game flags are ignored.
            if (!isXP)
            {
                if (!isGold)
                {
                    if (isInGameCoin)
                    {
                        // Only the in-game coin is parented to parentObj; the other pickups are
                        // created without a parent.
                        obj = Instantiate(coinObjInGame, startPos, Quaternion.identity);

                        obj.transform.SetParent(parentObj);
                    }
                    else
                    {
                        obj = Instantiate(coinObj, startPos, Quaternion.identity);

                        // Achievement and mission ids are copied onto plain coins and XP only, so
                        // a gold pickup never carries them.
                        if (isAchievement)
                        {
                            if (id > -1)
                            {
                                obj.GetComponent<MoveCollectable>().achievementId = id;
                            }
                        }

                        if (isMission)
                        {
                            if (setID > -1 && missionId > -1)
                            {
                                obj.GetComponent<MoveCollectable>().missionSetID = setID;
                                obj.GetComponent<MoveCollectable>().missionID = missionId;
                            }
                        }

                        if (isQuest)
                        {
                            if (questId > -1)
                            {
                                obj.GetComponent<MoveCollectable>().questId = questId;

                                // The credit happens when the pickup is created, and only while
                                // the quest is unclaimed, so a repeated call spawns the pickup but
                                // adds nothing. Amounts under 10 go to GameManager.TG and others
                                // to GameManager.TC, whatever pickup type was requested. For
                                // example, an amount of 5 adds 5 to TG, and an amount of 50 adds
                                // 50 to TC.
                                if (!CustomQuestManager.currentQuest[questId].isClaimed)
                                {
                                    if (AchievementsState.currentQuestRewardAmount[questId] < 10)
                                        GameManager.TG += AchievementsState.currentQuestRewardAmount[questId];
                                    else
                                        GameManager.TC += AchievementsState.currentQuestRewardAmount[questId];

                                    // The stored amount is zeroed, the quest is marked claimed,
                                    // and the flag is saved through PlayerPrefsX under
                                    // "isQuestClaimed" followed by the quest id, so the reward is
                                    // not paid again.
                                    AchievementsState.currentQuestRewardAmount[questId] = 0;

                                    CustomQuestManager.currentQuest[questId].isClaimed = true;
                                    Global.isQuestClaimed[questId] = CustomQuestManager.currentQuest[questId].isClaimed;
                                    PlayerPrefsX.SetBool("isQuestClaimed" + questId, Global.isQuestClaimed[questId]);

                                    // The quest list and the treasury display are refreshed after
                                    // the totals change, so they show the new values.
                                    MenuSystem.instance.gameObject.GetComponent<AchievementsState>().SetQuestUI();
                                    MainMenuState.instance.UpdateTreasury();
                                }
                            }
                        }
                    }
                }
                else
                {
                    obj = Instantiate(goldObj, startPos, Quaternion.identity);

                    if (isQuest)
                    {
                        if (questId > -1)
                        {
                            obj.GetComponent<MoveCollectable>().questId = questId;
                            // Same one-time quest credit as in the coin branch: it checks
                            // isClaimed, applies the under-10 split between TG and TC, then zeroes
                            // the amount and saves the claim.
                            if (!CustomQuestManager.currentQuest[questId].isClaimed)
                            {
                                if (AchievementsState.currentQuestRewardAmount[questId] < 10)
                                    GameManager.TG += AchievementsState.currentQuestRewardAmount[questId];
                                else
                                    GameManager.TC += AchievementsState.currentQuestRewardAmount[questId];

                                AchievementsState.currentQuestRewardAmount[questId] = 0;

                                CustomQuestManager.currentQuest[questId].isClaimed = true;
                                Global.isQuestClaimed[questId] = CustomQuestManager.currentQuest[questId].isClaimed;
                                PlayerPrefsX.SetBool("isQuestClaimed" + questId, Global.isQuestClaimed[questId]);

                                MenuSystem.instance.gameObject.GetComponent<AchievementsState>().SetQuestUI();
                                MainMenuState.instance.UpdateTreasury();
                            }
                        }
                    }
                }
            }
            else
            {
                obj = Instantiate(xpObj, startPos, Quaternion.identity);

                if (isAchievement)
                {
                    if (id > -1)
                    {
                        obj.GetComponent<MoveCollectable>().achievementId = id;
                    }
                }

                if (isMission)
                {
                    if (setID > -1 && missionId > -1)
                    {
                        obj.GetComponent<MoveCollectable>().missionSetID = setID;
                        obj.GetComponent<MoveCollectable>().missionID = missionId;
                    }
                }

                // Tells MoveCollectable that this pickup is XP; coin and gold pickups never set
                // this flag here.
                obj.GetComponent<MoveCollectable>().isXP = true;
            }

            // Every pickup type gets the target position the caller passed in.
            obj.GetComponent<MoveCollectable>().targetPos = targetPos;

            // Both flags can land on the same object. With size capped at 1, the single pickup
            // spawned always gets both isFirstCoinAdded and isLastCoinAdded.
            if (i == 0)
            {
                obj.GetComponent<MoveCollectable>().isFirstCoinAdded = true;
            }
            if (i == (size - 1))
            {
                obj.GetComponent<MoveCollectable>().isLastCoinAdded = true;
            }

            // Spawns are spaced one per end of frame, and i only advances after the wait.
            yield return new WaitForEndOfFrame();
            i++;
        }
    }
}
