// Commands for the flying reward jobs: GenerateCollectableCoins spawns the icons, MoveCollectable flies
// them to the HUD and credits what they carry on arrival.
using System;
using UnityEngine;

static partial class Program
{
    /// <summary>
    /// Every flight starts at the origin and ends at (6, 8, 0), a straight-line distance of 10
    /// units.
    /// </summary>
    static readonly Vector3 RewardFrom = Vector3.zero, RewardTo = new Vector3(6, 8, 0);

    /// <summary>
    /// Prints the wallet, XP and level, and whether the level-up popup is showing, labelled with
    /// when.
    /// </summary>
    static void PrintWallet(string when)
    {
        Console.WriteLine($"  {when}: TC={GameManager.TC} TG={GameManager.TG} XP={PlayerExperience.PX} level={PlayerExperience.PL}; level-up popup {(MainMenuState.instance.levelUpPopUp.activeSelf ? "shown" : "hidden")}");
    }

    /// Runs the player loop once (Start, and the game data on a fresh start), spawns, then runs it until every icon has landed.
    static void Fly(Action<GenerateCollectableCoins> spawn)
    {
        EngineHost.Tick(1);
        PrintWallet("before");
        spawn(GenerateCollectableCoins.instance);
        // The frame count at spawn is kept so that flight length is a difference. For example, a
        // start of 120 and an end of 165 prints "landed after 45 frames".
        int start = Time.frameCount;
        // FindObjectOfType finds any one icon, so polling ends only when no MoveCollectable is
        // left. RunUntil gives up after 1000 frames and returns false.
        if (UnityEngine.Object.FindObjectOfType<MoveCollectable>() == null)
            Console.WriteLine("  no icon spawned");
        else if (EngineHost.RunUntil(() => UnityEngine.Object.FindObjectOfType<MoveCollectable>() == null, 1000))
            Console.WriteLine($"  landed after {Time.frameCount - start} frames ({(Time.timeScale < 1 ? "coroutine" : "physics")} path, timeScale {Time.timeScale})");
        else
            Console.WriteLine($"  still flying after 1000 frames");
        PrintWallet("after");
    }

    /// <summary>
    /// The size defaults to 1 when no argument is given.
    /// </summary>
    static int Size(string[] a) => a.Length > 0 ? int.Parse(a[0]) : 1;

    static void RegisterRewards()
    {
        // float.Parse uses the current culture for the decimal separator.
        Add("rewards-timescale", "rewards-timescale scale: set Time.timeScale (below 1 the icons fly by coroutine, else by physics)", a => Time.timeScale = float.Parse(a[0]));
        Add("rewards-coins", "rewards-coins [size]: fly menu coins (GenerateCoins); they credit nothing themselves", a => Fly(g => g.GenerateCoins(Size(a), RewardFrom, RewardTo)));
        Add("rewards-gold", "rewards-gold [size]: fly menu gold (GenerateGolds)", a => Fly(g => g.GenerateGolds(Size(a), RewardFrom, RewardTo)));
        Add("rewards-xp", "rewards-xp [size]: fly plain XP (GenerateXP)", a => Fly(g => g.GenerateXP(Size(a), RewardFrom, RewardTo)));
        Add("rewards-ingame", "rewards-ingame [size]: fly in-game coins under the in-game HUD (GenerateCoinsInGame)", a => Fly(g => g.GenerateCoinsInGame(Size(a), RewardFrom, RewardTo)));
        Add("rewards-pack", "rewards-pack pack: fly a bought pack's coins; on landing InAppPurchaseScript credits the pack", a =>
        {
            var iap = InAppPurchaseScript.instance;
            // The pack name must match a PackRequested member. These flags make the landing coin
            // credit the pack instead of crediting nothing.
            iap.packRequested = Enum.Parse<PackRequested>(a[0]);
            iap.isInApp = iap.isCoinHUDAnim = iap.isGoldHUDAnim = true;
            Fly(g => g.GenerateCoins(1, RewardFrom, RewardTo));
        });
        Add("rewards-daily", "rewards-daily: fly the daily reward's coins; on landing the reward is marked taken and its popup closes", a =>
        {
            // The reward is marked as received and its popup opened before the flight, so landing
            // can close it and save the date.
            DailyRewardSystem.instance.rewardRecieved = true;
            DailyRewardSystem.instance.dailyRewardPopup.SetActive(true);
            Fly(g => g.GenerateCoins(1, RewardFrom, RewardTo));
            Console.WriteLine($"  popup {(DailyRewardSystem.instance.dailyRewardPopup.activeSelf ? "open" : "closed")}, dailyRewardDate {(PlayerPrefs.HasKey("dailyRewardDate") ? "saved" : "unset")}");
        });
        Add("rewards-achievement", "rewards-achievement id: fly an achievement's coins and XP and credit them", a => Fly(g =>
        {
            // Coins and XP are spawned in the same step, so Fly waits until both have landed.
            g.GenerateCoinsForAchievement(1, RewardFrom, RewardTo, int.Parse(a[0]));
            g.GenerateXPForAchievement(1, RewardFrom, RewardTo, int.Parse(a[0]));
        }));
        Add("rewards-mission", "rewards-mission set id: fly a mission's coins and XP (set 0 is city 1) and credit them", a => Fly(g =>
        {
            // a[0] is the mission set and a[1] is the mission id within it.
            g.GenerateCoinsForMission(1, RewardFrom, RewardTo, int.Parse(a[0]), int.Parse(a[1]));
            g.GenerateXPForMission(1, RewardFrom, RewardTo, int.Parse(a[0]), int.Parse(a[1]));
        }));
        Add("rewards-quest", "rewards-quest id [amount]: claim daily quest id (0-2) worth amount (under 10: gems)", a =>
        {
            int id = int.Parse(a[0]);
            // The optional amount replaces the quest's stored reward before claiming. The id must
            // be a valid index into currentQuestRewardAmount.
            if (a.Length > 1) AchievementsState.currentQuestRewardAmount[id] = int.Parse(a[1]);
            Fly(g => g.GenerateCoinsForQuest(1, RewardFrom, RewardTo, id));
            // Prints the quest's reward text as it stands after the claim.
            Console.WriteLine($"  quest {id}: {MenuSystem.instance.GetComponent<AchievementsState>().questRewardTexts[id].text}");
        });
    }
}
