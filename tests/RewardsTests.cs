// Flying rewards: GenerateCollectableCoins spawns the icons, MoveCollectable flies them and credits on arrival.
using System.IO;
using ConfigCSharp;
using UnityEngine;
using Xunit;

public class RewardsTests
{
    /// <summary>
    /// The screen point the collectables fly to.
    /// </summary>
    static readonly Vector3 HUD = new Vector3(6, 8, 0);

    /// <summary>
    /// Deletes the saved config and runs one tick before setting the time scale that picks the
    /// flight mode. Coins, gems and XP are then zeroed, with the player at level 1.
    /// </summary>
    static GenerateCollectableCoins Init(float timeScale)
    {
        Scene.Load();
        File.Delete(Path.Combine(Application.persistentDataPath, ConfigResponse.SaveFile));
        EngineHost.Tick(1);
        Time.timeScale = timeScale;
        GameManager.TC = GameManager.TG = PlayerExperience.PX = 0;
        PlayerExperience.PL = 1;
        return GenerateCollectableCoins.instance;
    }

    /// <summary>
    /// Waits up to 300 ticks until no MoveCollectable is found, which means every flying icon has
    /// arrived.
    /// </summary>
    static void Land() => Assert.True(EngineHost.RunUntil(() => Object.FindObjectOfType<MoveCollectable>() == null, 300));

    [Fact]
    public void CoinsFlyByPhysicsAndThenCreditTheBoughtPack()
    {
        Init(1).GenerateCoins(1, Vector3.zero, HUD);
        var iap = InAppPurchaseScript.instance;
        // The purchase flags are set after spawning but before any tick, so they are read when the
        // coin arrives, not when it spawns.
        iap.packRequested = PackRequested.coinpack1;
        iap.isInApp = iap.isCoinHUDAnim = true;
        // At time scale 1 the coin has a non-kinematic Rigidbody2D, so physics moves it.
        Assert.False(GameObject.Find("Coin(Clone)").GetComponent<Rigidbody2D>().isKinematic);
        EngineHost.Tick(10);
        // Nothing is credited while the coin is still in flight.
        Assert.Equal(0, GameManager.TC);
        Land();
        // On arrival, coinpack1's coins are credited and isInApp is cleared.
        Assert.Equal(InAppPurchaseScript.packCoins[PackRequested.coinpack1], GameManager.TC);
        Assert.False(iap.isInApp);
    }

    [Fact]
    public void XPFliesByCoroutineAtTimeScaleZeroAndLevelsUp()
    {
        // At time scale 0 physics does not step, so the XP icon must fly by coroutine.
        Init(0).GenerateXPForAchievement(1, Vector3.zero, HUD, 0);
        // 299 XP already gives level 2. isPlayerLevelUp is cleared so that the pop-up checked
        // later comes from the arrival.
        PlayerExperience.PX = 299;
        PlayerExperience.CalculatePlayerExperience();
        Assert.Equal(2, PlayerExperience.PL);
        Global.isPlayerLevelUp = false;
        int xp = CustomAchievementsManager.customAchievements[0].xp, earned = Global.totalXPEarned;
        // PX is set to 300 minus the achievement's XP, so the arrival brings it to exactly 300,
        // which gives level 3.
        PlayerExperience.PX = 300 - xp;
        Land();
        Assert.Equal(300, PlayerExperience.PX);
        Assert.Equal(earned + xp, Global.totalXPEarned);
        Assert.Equal(3, PlayerExperience.PL);
        Assert.True(MainMenuState.instance.levelUpPopUp.activeSelf);
        Assert.Equal("3", MainMenuState.instance.levelText.text);
    }

    [Fact]
    public void MissionCoinsAndXPAreCreditedOnce()
    {
        var rewards = Init(1);
        rewards.GenerateCoinsForMission(1, Vector3.zero, HUD, 0, 1);
        rewards.GenerateXPForMission(1, Vector3.zero, HUD, 0, 1);
        Land();
        // Sixty more ticks after landing show that the mission reward is not paid twice.
        EngineHost.Tick(60);
        Assert.Equal(MissionSystemManager.missionSet1[1].coins, GameManager.TC);
        Assert.Equal(MissionSystemManager.missionSet1[1].xp, PlayerExperience.PX);
        Assert.Equal("Mission Reward", Global.sourceType);
    }

    [Fact]
    public void QuestIsPaidOnceAndSmallAmountsGoToGems()
    {
        var rewards = Init(1);
        // The quest is marked unclaimed with a reward of 5, which is paid as gems, not coins.
        CustomQuestManager.currentQuest[2].isClaimed = false;
        AchievementsState.currentQuestRewardAmount[2] = 5;
        rewards.GenerateGoldForQuest(1, Vector3.zero, HUD, 2);
        Land();
        // The second claim pays nothing, because the first marks the quest as claimed and saves
        // that in PlayerPrefsX.
        rewards.GenerateGoldForQuest(1, Vector3.zero, HUD, 2);
        Land();
        Assert.Equal(5, GameManager.TG);
        Assert.Equal(0, GameManager.TC);
        Assert.True(PlayerPrefsX.GetBool("isQuestClaimed2"));
        Assert.Equal("CLAIMED", MenuSystem.instance.GetComponent<AchievementsState>().questRewardTexts[2].text);
    }
}
