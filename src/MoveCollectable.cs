/*
 * Flies a reward icon toward targetPos. Once the icon is within 0.75 units of it in the XY plane,
 * the icon drives the HUD counter animators and credits rewards into shared static game state.
 * Awake picks one of two movement paths. If the game runs slower than normal speed outside the
 * pause menu, the CoinMovement coroutine moves a kinematic body. Otherwise FixedUpdate steers the
 * Rigidbody2D by velocity each physics step. Both paths run similar arrival logic: the icon
 * flagged isFirstCoinAdded switches a counter animation on, and the icon flagged isLastCoinAdded
 * switches it off and credits XP, in-app pack contents, or achievement, mission, quest and
 * daily-bonus rewards, sending currency analytics for coin rewards. The targetPos, flags and
 * reward ids are public fields read only at arrival, ids left at -1 are skipped, and every icon
 * destroys itself once it arrives.
 */
using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// One instance per flying icon. It reaches the rest of the game only through static singletons
/// (GenerateCollectableCoins, InAppPurchaseScript, MainMenuState, MenuSystem, DailyRewardSystem,
/// OnBoarding, AnalyticsManager) and static fields on GameManager, PlayerExperience and Global.
/// Each instance it touches must be set, or the reference throws at spawn or arrival.
/// </summary>
public class MoveCollectable : MonoBehaviour
{
    /// <summary>
    /// World position the icon heads for. Both arrival tests pass it through Vector2.Distance,
    /// which drops Z, so only X and Y decide arrival. It is re-read every physics step or frame, so
    /// a value assigned after Awake returns is still honoured.
    /// </summary>
    public Vector3 targetPos;
    /// <summary>
    /// Captured in Awake from the spawn position. FixedUpdate measures from it to choose between
    /// the base speed (within 2 units) and triple speed (beyond 2 units).
    /// </summary>
    public Vector3 originalPos;
    /// <summary>
    /// Starting scale for the grow effect. FixedUpdate recomputes the scale each step from this
    /// value toward originalScale rather than from the current scale.
    /// </summary>
    private Vector3 startScale;
    /// <summary>
    /// Scale the object had when instantiated, used as the upper end of the grow effect in
    /// FixedUpdate.
    /// </summary>
    private Vector3 originalScale;
    /// <summary>
    /// Time.unscaledTime in Awake; the grow effect in FixedUpdate counts from it.
    /// </summary>
    private float spawnTime;

    public float animDelay;
    /// <summary>
    /// On the physics path this is the velocity magnitude, tripled once the icon is 2 units from
    /// spawn. On the coroutine path Awake forces it to 5, and each frame's step is this times the
    /// growing lerpTime.
    /// </summary>
    public float speed;

    /// <summary>
    /// Per-frame step factor for CoinMovement. It starts at 0 and gains 0.002 after every frame, so
    /// the icon accelerates frame by frame rather than by elapsed time.
    /// </summary>
    private float lerpTime;

    /// <summary>
    /// Marks the icon whose arrival switches the counter animation off and credits the rewards.
    /// Icons without it only destroy themselves, and may start the animation if they carry
    /// isFirstCoinAdded.
    /// </summary>
    public bool isLastCoinAdded;
    /// <summary>
    /// Marks the icon whose arrival switches a counter animation on. One icon can carry both flags,
    /// in which case the animation is set on and then off within the same arrival call.
    /// </summary>
    public bool isFirstCoinAdded;
    /// <summary>
    /// When the menu HUD is active, sends arrival to the XP animator and XP crediting instead of
    /// coins. It also forces a treasury refresh after a last icon arrives, even outside the menu
    /// HUD.
    /// </summary>
    public bool isXP;

    public int coinsAdded = 0;
    public int goldsAdded = 0;

    /// <summary>
    /// Index into CustomAchievementsManager.customAchievements. The default of -1 means no
    /// achievement reward, and any value above -1 must be a valid index into that array.
    /// </summary>
    public int achievementId = -1;
    /// <summary>
    /// Values 0 to 14 pick missionSet1 to missionSet15 in the switch statements. Both -1 and any
    /// number outside 0 to 14 credit nothing for missions.
    /// </summary>
    public int missionSetID = -1;
    /// <summary>
    /// Index into whichever mission set missionSetID picks. It is only used when both ids are above
    /// -1.
    /// </summary>
    public int missionID = -1;

    /// <summary>
    /// Index into CustomQuestManager.currentQuest, AchievementsState.currentQuestRewardAmount and
    /// Global.isQuestClaimed. It is only read by FixedUpdate's coin branch, and -1 skips the quest
    /// reward.
    /// </summary>
    public int questId = -1;

    /// <summary>
    /// Accumulator added to turn each physics step. It grows by unscaledTime squared times 100 per
    /// step until turn reaches 150.
    /// </summary>
    private float lastTurn;
    /// <summary>
    /// Factor in the rotation Slerp fraction. It starts at 2.5 and only ever increases.
    /// </summary>
    private float turn = 2.5f;
    /// <summary>
    /// Exactly one of these two flags is true after Awake. FixedUpdate checks its flag on every
    /// step, while CoinMovement checks its flag only once, when it starts.
    /// </summary>
    private bool enableFixedUpdate;
    private bool enableCoroutine;
    /// <summary>
    /// Fetched in Awake. It is made kinematic for the coroutine path and dynamic for the physics
    /// path, where FixedUpdate writes its velocity every step.
    /// </summary>
    private Rigidbody2D rigidbody;
    /// <summary>
    /// Enabled only on the coroutine path and disabled otherwise. The array must be assigned,
    /// because Awake reads its Length.
    /// </summary>
    public ParticleAnimatorUnscaleTime[] particleAnimatorUnscaleTime;
    /// <summary>
    /// Particle renderers that Awake moves onto a sorting layer chosen by the current menu state.
    /// The array must be assigned.
    /// </summary>
    public ParticleSystemRenderer[] particleSystemRenderer;

    /// <summary>
    /// Unity calls Awake inside Instantiate, before the spawning code can set targetPos or the
    /// flags. So the mode chosen here depends only on the menu state and time scale at spawn.
    /// MenuSystem.instance and a Rigidbody2D on this object are required.
    /// </summary>
    void Awake ()
    {
        // Snapshot taken before any movement. FixedUpdate's 2-unit speed switch is measured from
        // here.
        originalPos = transform.position;
        originalScale = transform.localScale;
        spawnTime = Time.unscaledTime;
        // X and Y start at 0.35 and Z at 0.45. FixedUpdate grows the scale from these values
        // toward originalScale.
        startScale = new Vector3 (0.35f, 0.35f, 0.45f);
        coinsAdded = 0;
        goldsAdded = 0;
        // If the object has no Rigidbody2D this is null, and whichever branch below sets
        // isKinematic throws.
        rigidbody = GetComponent<Rigidbody2D>();
        // In the slot machine state the particles go to the "Fortune Wheel" sorting layer at order
        // 7. In every other state they go to "CollectibleLayer" at order 5.
        if(MenuSystem.instance.CurrentStateID.Equals(StateID.SlotMachineState))
        {
            for(int i = 0;i < particleSystemRenderer.Length;i++)
            {
                particleSystemRenderer[i].sortingLayerName = "Fortune Wheel";
                particleSystemRenderer[i].sortingOrder = 7;
            }
        }
        else
        {
            for(int i = 0;i < particleSystemRenderer.Length;i++)
            {
                particleSystemRenderer[i].sortingLayerName = "CollectibleLayer";
                particleSystemRenderer[i].sortingOrder = 5;
            }
        }
        // The coroutine path is chosen when time runs slower than normal outside the pause menu.
        // For example, timeScale 0 in the main menu picks the coroutine. Unity does not call
        // FixedUpdate while timeScale is 0, whereas a coroutine that yields null resumes every
        // rendered frame. At timeScale 1, or in the pause menu at any scale, the physics path is
        // used, and in the pause menu at timeScale 0 it only starts moving once time resumes.
        if(Time.timeScale < 1 && MenuSystem.instance.CurrentStateID != StateID.PauseMenuState)
        {
            // Turned on so the particle effects keep animating while scaled time runs slowly or is
            // stopped.
            for(int i = 0;i < particleAnimatorUnscaleTime.Length;i++)
            {
                particleAnimatorUnscaleTime[i].enabled = true;
            }
            // A kinematic body is not moved by gravity or collisions, so the coroutine's direct
            // position writes are the only motion.
            rigidbody.isKinematic = true;
            // This replaces any speed set on the prefab. Because the coroutine multiplies it by
            // lerpTime, it sets how quickly the per-frame step grows: 0.01 more per frame.
            speed = 5f;
            enableCoroutine = true;
            enableFixedUpdate = false;

            // StartCoroutine runs CoinMovement at once, up to its first yield, which comes before
            // any test, so the targetPos and flags the caller sets after Awake are used.
            StartCoroutine (CoinMovement());
        }
        else
        {
            // On the physics path the unscaled-time particle animators stay off, so the particles
            // follow the normal game clock.
            for(int i = 0;i < particleAnimatorUnscaleTime.Length;i++)
            {
                particleAnimatorUnscaleTime[i].enabled = false;
            }
            // A dynamic body is needed here because FixedUpdate moves the icon only by setting
            // rigidbody.velocity.
            rigidbody.isKinematic = false;
            enableCoroutine = false;
            enableFixedUpdate = true;
        }
    }

    void Start ()
    {
    }

    /// <summary>
    /// Switches the flags to the physics path. It does not stop a CoinMovement that is already
    /// running, because that coroutine checks enableCoroutine only when it starts, and it does not
    /// change isKinematic.
    /// </summary>
    private void EnableMovement ()
    {
        enableCoroutine = false;
        enableFixedUpdate = true;
    }

    /// <summary>
    /// On the physics path, this each step turns the icon toward its target, sets its velocity
    /// along its local up axis, grows its scale, and checks for arrival. Arrival handling runs in
    /// the same step that first finds the icon within 0.75 units, then the object is destroyed, so
    /// it runs at most once per icon.
    /// </summary>
    void FixedUpdate ()
    {
        if(enableFixedUpdate)
        {
            // The look direction points from targetPos toward the icon, with world forward as the
            // up hint. The velocity below uses transform.up, so this rotation decides which way
            // the icon travels.
            Quaternion lookrotation = Quaternion.LookRotation ((transform.position - targetPos), Vector3.forward);
            // After x and y are zeroed, only z and w remain, which describes a turn about the Z
            // axis and keeps the icon flat in the 2D plane.
            lookrotation.x = 0.0f;          // Essential
            lookrotation.y = 0.0f;
            // Slerp clamps its fraction to 0 to 1, and Time.unscaledTime counts seconds since the
            // app started. For example, at 10 s with turn 2.5 the fraction is 10 × 2.5 × 5 = 125,
            // which clamps to 1, so the rotation is set straight to lookrotation. A partial blend
            // happens only when unscaledTime × turn × 5 is below 1.
            transform.rotation = Quaternion.Slerp (transform.rotation, lookrotation, Time.unscaledTime * turn * 5f);

            // Within 2 units of the spawn point the icon moves at speed, and beyond that at three
            // times speed. For example, speed 4 gives 4 units per second near spawn and 12
            // afterwards.
            if(Vector3.Distance(originalPos,transform.position) < 2f)
            {
                // Setting the velocity every step overrides whatever forces changed it since the
                // last step, so the body keeps a steady heading and speed.
                rigidbody.velocity = transform.up * speed;
            }
            else
            {
                rigidbody.velocity = transform.up * speed * 3f;
            }

            // The scale moves from startScale toward originalScale by at most speed / 2 × the
            // unscaled seconds since spawn. With an originalScale of (1, 1, 1) the gap is about
            // 1.07 units. At speed 4 that gap is covered about 0.54 s after spawn, and from then on
            // the scale stays at originalScale.
            transform.localScale = Vector3.MoveTowards(startScale, originalScale, speed / 2 * (Time.unscaledTime - spawnTime));
            // turn only grows while it is below 150, but one step can overshoot. For example, with
            // unscaledTime at 3 s a single step adds 3 × 3 × 100 = 900 to lastTurn, so turn jumps
            // from 2.5 to 902.5, and no further additions happen after that.
            if (turn < 150f)
            {
                lastTurn += Time.unscaledTime * Time.unscaledTime * 100.0f;
                turn += lastTurn;
            }

            // Arrival is measured in X and Y only. Every arriving icon reaches the Destroy at the
            // end of this block, whatever its flags.
            if (Vector2.Distance(transform.position, targetPos) < 0.75f)
            {
                // The first icon starts exactly one counter animation. Outside the menu HUD it is
                // the in-game coin animator, and in the menu it is the XP animator, the in-app
                // gold and/or coin animators, or the menu coin animator.
                if(isFirstCoinAdded)
                {
                    // Outside the menu HUD only the in-game coin animator is touched. The isXP and
                    // in-app checks below are not reached there.
                    if(!GenerateCollectableCoins.instance.isMenuHUD)
                    {
                        GenerateCollectableCoins.instance.inGameHUDCoinAnimator.SetBool("CoinAnim", true);
                    }
                    else if(isXP)
                    {
                        // The XP check comes before the in-app check, so an XP icon never starts
                        // the coin or gold animators.
                        GenerateCollectableCoins.instance.inMenuHUDXPAnimator.SetBool("XPAnim", true);
                    }
                    else if (InAppPurchaseScript.instance.isInApp)
                    {
                        // During an in-app purchase, each of the gold and coin animations is
                        // started only if InAppPurchaseScript's matching flag is set, so one, both
                        // or neither can start.
                        if(InAppPurchaseScript.instance.isGoldHUDAnim)
                        {
                            GenerateCollectableCoins.instance.inMenuHUDGoldAnimator.SetBool("GoldAnim", true);
                        }

                        if(InAppPurchaseScript.instance.isCoinHUDAnim)
                        {
                            GenerateCollectableCoins.instance.inMenuHUDCoinAnimator.SetBool("CoinAnim", true);
                        }
                    }
                    else
                    {
                        // In the default menu case the coin animator always starts. The gold
                        // animator also starts if isGoldHUDAnim is set, even though no in-app
                        // purchase is active.
                        GenerateCollectableCoins.instance.inMenuHUDCoinAnimator.SetBool("CoinAnim",true);

                        if(InAppPurchaseScript.instance.isGoldHUDAnim)
                        {
                            GenerateCollectableCoins.instance.inMenuHUDGoldAnimator.SetBool("GoldAnim", true);
                        }
                    }
                }

                // Only the last icon credits rewards. The branch order matches the first-icon
                // block, so the same animator started by the first icon is switched off here.
                if(isLastCoinAdded)
                {
                    if(!GenerateCollectableCoins.instance.isMenuHUD)
                    {
                        // Outside the menu HUD this branch only stops the in-game coin animation
                        // and credits nothing. The isXP treasury refresh further down still runs,
                        // because it sits outside this chain.
                        GenerateCollectableCoins.instance.inGameHUDCoinAnimator.SetBool("CoinAnim", false);
                    }
                    else if(isXP)
                    {
                        // In the XP branch, achievement XP and mission XP are added independently.
                        // An icon carrying both ids credits both, each followed by a
                        // recalculation.
                        GenerateCollectableCoins.instance.inMenuHUDXPAnimator.SetBool("XPAnim", false);

                        if(achievementId > -1)
                        {
                            // The achievement's xp value is added both to PlayerExperience.PX and
                            // to the running Global.totalXPEarned. CalculatePlayerExperience then
                            // runs on the new PX.
                            PlayerExperience.PX += CustomAchievementsManager.customAchievements[achievementId].xp;
                            Global.totalXPEarned += CustomAchievementsManager.customAchievements[achievementId].xp;
                            PlayerExperience.CalculatePlayerExperience();
                        }

                        // Both ids must be above -1. missionSetID picks the set, and missionID
                        // indexes into it.
                        if (missionID > -1 && missionSetID > -1)
                        {
                            // The switch maps set numbers to arrays one step higher: 0 reads
                            // missionSet1 and 14 reads missionSet15. Any other number matches no
                            // case and adds nothing.
                            switch (missionSetID)
                            {
                                case 0:
                                    // For example, missionSetID 0 with missionID 3 adds
                                    // missionSet1[3].xp to both totals before recalculating.
                                    PlayerExperience.PX += MissionSystemManager.missionSet1[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet1[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 1:
                                    PlayerExperience.PX += MissionSystemManager.missionSet2[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet2[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 2:
                                    PlayerExperience.PX += MissionSystemManager.missionSet3[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet3[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 3:
                                    PlayerExperience.PX += MissionSystemManager.missionSet4[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet4[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 4:
                                    PlayerExperience.PX += MissionSystemManager.missionSet5[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet5[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 5:
                                    // For example, missionSetID 5 with missionID 2 reads
                                    // missionSet6[2].xp.
                                    PlayerExperience.PX += MissionSystemManager.missionSet6[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet6[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 6:
                                    PlayerExperience.PX += MissionSystemManager.missionSet7[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet7[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 7:
                                    PlayerExperience.PX += MissionSystemManager.missionSet8[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet8[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 8:
                                    PlayerExperience.PX += MissionSystemManager.missionSet9[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet9[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 9:
                                    PlayerExperience.PX += MissionSystemManager.missionSet10[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet10[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 10:
                                    PlayerExperience.PX += MissionSystemManager.missionSet11[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet11[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 11:
                                    PlayerExperience.PX += MissionSystemManager.missionSet12[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet12[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 12:
                                    PlayerExperience.PX += MissionSystemManager.missionSet13[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet13[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 13:
                                    PlayerExperience.PX += MissionSystemManager.missionSet14[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet14[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 14:
                                    // The last case: missionSetID 14 reads missionSet15. Adding a
                                    // sixteenth set would need a new case in each of the four
                                    // mission switches in this class.
                                    PlayerExperience.PX += MissionSystemManager.missionSet15[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet15[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                            }
                        }

                        // Checked after the XP has been added and recalculated above. The level-up
                        // display is not started while onboarding is playing.
                        if(Global.isPlayerLevelUp && !OnBoarding.instance.onBoardingPlaying)
                        {
                            // The level-up coroutine is started on MainMenuState, not on this
                            // component, so it outlives this icon, which is destroyed this frame.
                            MainMenuState.instance.StartCoroutine (MainMenuState.instance.ShowPlayerLevelUp ());
                        }
                    }
                    else if (InAppPurchaseScript.instance.isInApp)
                    {
                        // In the in-app branch this class adds no currency itself. It only stops
                        // the animations that the first icon may have started, then hands the
                        // requested pack to InAppPurchaseScript.
                        if(InAppPurchaseScript.instance.isGoldHUDAnim)
                        {
                            GenerateCollectableCoins.instance.inMenuHUDGoldAnimator.SetBool("GoldAnim", false);
                        }

                        if(InAppPurchaseScript.instance.isCoinHUDAnim)
                        {
                            GenerateCollectableCoins.instance.inMenuHUDCoinAnimator.SetBool("CoinAnim", false);
                        }

                        // This is called once per purchase animation, from the last icon only, and
                        // is passed InAppPurchaseScript's own packRequested field.
                        InAppPurchaseScript.instance.UpdateCoinsAndGoldAfterAnim(InAppPurchaseScript.instance.packRequested);
                    }
                    else
                    {
                        // Default menu branch: coin rewards. Achievement, mission, quest and
                        // daily-bonus rewards are each checked on their own, so one icon can
                        // credit several of them.
                        GenerateCollectableCoins.instance.inMenuHUDCoinAnimator.SetBool("CoinAnim",false);

                        if (achievementId > -1)
                        {
                            // The achievement's coins value is added to GameManager.TC before the
                            // analytics fields are filled, and the treasury is refreshed after the
                            // event is sent.
                            GameManager.TC += CustomAchievementsManager.customAchievements[achievementId].coins;

                            // The currency analytics fields are filled before the currency_sourced
                            // event is sent. The coins are given both as a string and as a double,
                            // and the second currency is recorded as 0.
                            Global.sourceType = "Achievement Reward";
                            Global.gcSourced = CustomAchievementsManager.customAchievements[achievementId].coins.ToString();
                            Global.pcSourced = "0";
                            Global.gcSourcedDouble = CustomAchievementsManager.customAchievements[achievementId].coins;
                            Global.pcSourcedDouble = 0.00;
                            // This adds the reward to the running total in
                            // Global.monetizedGCCollection, so that value grows across every
                            // achievement and mission reward this class credits.
                            Global.monetizedGCCollection = Global.monetizedGCCollection + CustomAchievementsManager.customAchievements[achievementId].coins;
                            Global.monetizedPCCollection = Global.monetizedPCCollection;
                            // Concatenating with "" turns the title into a string, and a null
                            // title becomes an empty string instead of a null reference.
                            Global.sourceName = "" + CustomAchievementsManager.customAchievements[achievementId].title;
                            // These three fields receive the literal four-letter text "null", not
                            // a null reference.
                            Global.offerID = "null";
                            Global.pitchResult = "null";
                            Global.pitchID = "null";

                            // The event is sent once per achievement credit, after all the Global
                            // fields above are set.
                            AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);

                            // The treasury is refreshed after GameManager.TC has changed.
                            MainMenuState.instance.UpdateTreasury ();
                        }

                        // Mission coins use the same set mapping as the XP switch (0 reads
                        // missionSet1, 14 reads missionSet15), and each case sends its own
                        // currency_sourced event.
                        if (missionID > -1 && missionSetID > -1)
                        {
                            switch (missionSetID)
                            {
                                // In this case the treasury refresh comes after the analytics
                                // send, while the other cases refresh right after GameManager.TC
                                // changes. In both orders GameManager.TC is already updated when
                                // the refresh runs.
                                case 0:
                                    // For example, missionID 2 here adds missionSet1[2].coins to
                                    // GameManager.TC.
                                    GameManager.TC += MissionSystemManager.missionSet1[missionID].coins;

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet1[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet1[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet1[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet1[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);

                                    MainMenuState.instance.UpdateTreasury ();
                                    break;
                                case 1:
                                    // From this case on, the treasury refresh directly follows the
                                    // GameManager.TC change, and the analytics fields come after.
                                    GameManager.TC += MissionSystemManager.missionSet2[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    // The source type and name are set per mission. The name comes
                                    // from the mission's title through the same "" + title
                                    // conversion as for achievements.
                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet2[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet2[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet2[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet2[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 2:
                                    // For example, missionSetID 2 with missionID 4 adds
                                    // missionSet3[4].coins to GameManager.TC and to
                                    // Global.monetizedGCCollection, and reports the same number as
                                    // gcSourced.
                                    GameManager.TC += MissionSystemManager.missionSet3[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet3[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet3[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet3[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet3[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 3:
                                    GameManager.TC += MissionSystemManager.missionSet4[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet4[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet4[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet4[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet4[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 4:
                                    GameManager.TC += MissionSystemManager.missionSet5[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet5[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet5[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet5[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet5[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 5:
                                    // missionSetID 5 reads missionSet6. Apart from the array read,
                                    // each case repeats the same steps as case 1.
                                    GameManager.TC += MissionSystemManager.missionSet6[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet6[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet6[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet6[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet6[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 6:
                                    GameManager.TC += MissionSystemManager.missionSet7[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet7[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet7[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet7[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet7[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 7:
                                    GameManager.TC += MissionSystemManager.missionSet8[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet8[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet8[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet8[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet8[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 8:
                                    GameManager.TC += MissionSystemManager.missionSet9[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet9[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet9[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet9[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet9[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 9:
                                    GameManager.TC += MissionSystemManager.missionSet10[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet10[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet10[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet10[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet10[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 10:
                                    // missionSetID 10 reads missionSet11.
                                    GameManager.TC += MissionSystemManager.missionSet11[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet11[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet11[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet11[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet11[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 11:
                                    GameManager.TC += MissionSystemManager.missionSet12[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet12[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet12[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet12[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet12[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 12:
                                    GameManager.TC += MissionSystemManager.missionSet13[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet13[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet13[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet13[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet13[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 13:
                                    GameManager.TC += MissionSystemManager.missionSet14[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet14[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet14[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet14[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet14[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 14:
                                    // Final case: missionSetID 14 reads missionSet15. Values of 15
                                    // or above fall out of the switch with nothing credited and no
                                    // event sent.
                                    GameManager.TC += MissionSystemManager.missionSet15[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet15[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet15[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet15[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet15[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                            }
                        }

                        // Quest rewards are credited only on this physics path, and only for icons
                        // flagged isLastCoinAdded in the default menu branch.
                        if(questId > -1)
                        {
                            // The claimed flag blocks double crediting. A second last icon with
                            // the same questId finds isClaimed already true and adds nothing.
                            if(!CustomQuestManager.currentQuest[questId].isClaimed)
                            {
                                // The stored amount alone decides where it goes: below 10 it is
                                // added to GameManager.TG, 10 or more to GameManager.TC. For
                                // example, 5 goes to TG and 250 goes to TC.
                                if(AchievementsState.currentQuestRewardAmount[questId] < 10)
                                {
                                    GameManager.TG = GameManager.TG + AchievementsState.currentQuestRewardAmount[questId];
                                }
                                else
                                {
                                    GameManager.TC = GameManager.TC + AchievementsState.currentQuestRewardAmount[questId];
                                }

                                // The amount is zeroed once paid, so later reads of
                                // currentQuestRewardAmount for this quest see 0.
                                AchievementsState.currentQuestRewardAmount[questId] = 0;

                                // The claim is recorded in three places, in this order: the quest
                                // object, Global.isQuestClaimed, and stored preferences.
                                CustomQuestManager.currentQuest[questId].isClaimed = true;
                                Global.isQuestClaimed[questId] = CustomQuestManager.currentQuest[questId].isClaimed;
                                // The key is "isQuestClaimed" followed by the quest index, for
                                // example "isQuestClaimed3" for questId 3.
                                PlayerPrefsX.SetBool ("isQuestClaimed" + questId, Global.isQuestClaimed[questId]);

                                // This requires an AchievementsState component on the MenuSystem
                                // object. It runs after the claim flags are set, so the quest UI
                                // is rebuilt with the quest marked claimed.
                                MenuSystem.instance.GetComponent<AchievementsState>().SetQuestUI();

                                // The treasury is refreshed after GameManager.TG or GameManager.TC
                                // changed.
                                MainMenuState.instance.UpdateTreasury ();
                            }
                        }

                        // Runs for any last icon in the default menu branch while rewardRecieved
                        // is set, whether or not an achievement, mission or quest was also
                        // credited.
                        if(DailyRewardSystem.instance.rewardRecieved)
                        {
                            DailyRewardSystem.instance.UpdateDailyRewardRecieved();
                            DailyRewardSystem.instance.DisablePopup ();
                        }
                    }
                    // Sits outside the branch chain, so any last icon with isXP refreshes the
                    // treasury, including outside the menu HUD where no XP was added.
                    if(isXP)
                    {
                        MainMenuState.instance.UpdateTreasury ();
                    }
                }
                // Every icon that arrives is destroyed, not only the last one. Unity removes it
                // after the current frame, so this FixedUpdate call finishes first.
                Destroy (gameObject);
            }
        }
    }

    /// <summary>
    /// Coroutine path, started from Awake. It steps the position straight toward targetPos once per
    /// rendered frame, so it keeps moving even at timeScale 0. On arrival it runs the same animator
    /// and reward chain as FixedUpdate, except for quest rewards.
    /// </summary>
    IEnumerator CoinMovement ()
    {
        yield return null;
        // Checked once, on the first resume. Flipping enableCoroutine later does not stop a loop
        // that is already running.
        if(enableCoroutine)
        {
            // The condition is re-read every frame, so it always uses the current targetPos.
            while(Vector2.Distance(transform.position, targetPos) >= 0.75f)
            {
                // The step grows linearly with the frame count. At speed 5, frame k moves 0.01 ×
                // (k − 1) units, so about 45 frames cover 10 units, whatever the frame rate.
                transform.position = Vector3.MoveTowards (transform.position, targetPos, speed * lerpTime);
                // The growth is per frame, not per second, so at higher frame rates the icon
                // arrives sooner in real time.
                lerpTime += 0.002f;
                // Yielding null resumes on the next frame, even while timeScale is 0.
                yield return null;
            }
            // The loop above only exits once the distance is below 0.75, so this test always
            // passes when reached.
            if(Vector2.Distance(transform.position, targetPos) < 0.75f)
            {
                // Destroy takes effect after the current frame's updates. The reward code below
                // runs in full even though it comes after this call.
                Destroy (gameObject);
                // Same choice of animator as on the physics path. In the default menu case only
                // the coin animator is started here.
                if (isFirstCoinAdded)
                {
                    if(!GenerateCollectableCoins.instance.isMenuHUD)
                    {
                        GenerateCollectableCoins.instance.inGameHUDCoinAnimator.SetBool ("CoinAnim", true);
                    }
                    else if(isXP)
                    {
                        GenerateCollectableCoins.instance.inMenuHUDXPAnimator.SetBool ("XPAnim", true);
                    }
                    else if (InAppPurchaseScript.instance.isInApp)
                    {
                        if (InAppPurchaseScript.instance.isGoldHUDAnim)
                        {
                            GenerateCollectableCoins.instance.inMenuHUDGoldAnimator.SetBool ("GoldAnim", true);
                        }

                        if (InAppPurchaseScript.instance.isCoinHUDAnim)
                        {
                            GenerateCollectableCoins.instance.inMenuHUDCoinAnimator.SetBool ("CoinAnim", true);
                        }
                    }
                    else
                    {
                        GenerateCollectableCoins.instance.inMenuHUDCoinAnimator.SetBool ("CoinAnim", true);
                    }
                }

                // Reward crediting for the coroutine path follows the same branch order: outside
                // the menu HUD, then XP, then in-app, then the default menu.
                if (isLastCoinAdded)
                {
                    if(!GenerateCollectableCoins.instance.isMenuHUD)
                    {
                        // Outside the menu HUD the in-game coin animation is only switched off,
                        // and nothing is credited apart from the isXP refresh at the end.
                        GenerateCollectableCoins.instance.inGameHUDCoinAnimator.SetBool ("CoinAnim", false);
                    }
                    else if(isXP)
                    {
                        // XP branch. Achievement XP and mission XP are added independently, with a
                        // recalculation after each.
                        GenerateCollectableCoins.instance.inMenuHUDXPAnimator.SetBool ("XPAnim", false);

                        if(achievementId > -1)
                        {
                            // The achievement's xp value is added to PlayerExperience.PX and
                            // Global.totalXPEarned, then recalculated.
                            PlayerExperience.PX += CustomAchievementsManager.customAchievements[achievementId].xp;
                            Global.totalXPEarned += CustomAchievementsManager.customAchievements[achievementId].xp;
                            PlayerExperience.CalculatePlayerExperience();
                        }

                        // Both ids must be above -1. 0 reads missionSet1 and 14 reads
                        // missionSet15, and other set numbers add nothing.
                        if (missionID > -1 && missionSetID > -1)
                        {
                            switch (missionSetID)
                            {
                                case 0:
                                    // For example, missionSetID 0 with missionID 1 adds
                                    // missionSet1[1].xp to both totals.
                                    PlayerExperience.PX += MissionSystemManager.missionSet1[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet1[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 1:
                                    PlayerExperience.PX += MissionSystemManager.missionSet2[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet2[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 2:
                                    PlayerExperience.PX += MissionSystemManager.missionSet3[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet3[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 3:
                                    PlayerExperience.PX += MissionSystemManager.missionSet4[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet4[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 4:
                                    PlayerExperience.PX += MissionSystemManager.missionSet5[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet5[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 5:
                                    PlayerExperience.PX += MissionSystemManager.missionSet6[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet6[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 6:
                                    PlayerExperience.PX += MissionSystemManager.missionSet7[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet7[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 7:
                                    PlayerExperience.PX += MissionSystemManager.missionSet8[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet8[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 8:
                                    PlayerExperience.PX += MissionSystemManager.missionSet9[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet9[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 9:
                                    PlayerExperience.PX += MissionSystemManager.missionSet10[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet10[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 10:
                                    PlayerExperience.PX += MissionSystemManager.missionSet11[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet11[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 11:
                                    PlayerExperience.PX += MissionSystemManager.missionSet12[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet12[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 12:
                                    PlayerExperience.PX += MissionSystemManager.missionSet13[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet13[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 13:
                                    PlayerExperience.PX += MissionSystemManager.missionSet14[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet14[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                                case 14:
                                    // The last XP case reads missionSet15.
                                    PlayerExperience.PX += MissionSystemManager.missionSet15[missionID].xp;
                                    Global.totalXPEarned += MissionSystemManager.missionSet15[missionID].xp;
                                    PlayerExperience.CalculatePlayerExperience();
                                    break;
                            }
                        }

                        // Same level-up check as on the physics path. It runs after all XP for
                        // this icon has been added and recalculated.
                        if(Global.isPlayerLevelUp && !OnBoarding.instance.onBoardingPlaying)
                        {
                            MainMenuState.instance.StartCoroutine (MainMenuState.instance.ShowPlayerLevelUp ());
                        }
                    }
                    else if (InAppPurchaseScript.instance.isInApp)
                    {
                        // In-app branch. It stops whichever gold and coin animations the purchase
                        // flags selected, then passes packRequested to InAppPurchaseScript.
                        if (InAppPurchaseScript.instance.isGoldHUDAnim)
                        {
                            GenerateCollectableCoins.instance.inMenuHUDGoldAnimator.SetBool ("GoldAnim", false);
                        }

                        if (InAppPurchaseScript.instance.isCoinHUDAnim)
                        {
                            GenerateCollectableCoins.instance.inMenuHUDCoinAnimator.SetBool ("CoinAnim", false);
                        }

                        // On this path too, only the last icon passes the pack on, once per
                        // animation.
                        InAppPurchaseScript.instance.UpdateCoinsAndGoldAfterAnim (InAppPurchaseScript.instance.packRequested);
                    }
                    else
                    {
                        // Default menu branch on the coroutine path. The coin animation is
                        // switched off only after the achievement and mission coins have been
                        // added, near the end of this branch.
                        if(achievementId > -1)
                        {
                            // The achievement's coins value is added to GameManager.TC, then
                            // reported with the same set of Global analytics fields as on the
                            // physics path.
                            GameManager.TC += CustomAchievementsManager.customAchievements[achievementId].coins;

                            Global.sourceType = "Achievement Reward";
                            Global.gcSourced = CustomAchievementsManager.customAchievements[achievementId].coins.ToString();
                            Global.pcSourced = "0";
                            Global.gcSourcedDouble = CustomAchievementsManager.customAchievements[achievementId].coins;
                            Global.pcSourcedDouble = 0.00;
                            // Adds to the same running Global.monetizedGCCollection total that the
                            // physics path uses.
                            Global.monetizedGCCollection = Global.monetizedGCCollection + CustomAchievementsManager.customAchievements[achievementId].coins;
                            Global.monetizedPCCollection = Global.monetizedPCCollection;
                            Global.sourceName = "" + CustomAchievementsManager.customAchievements[achievementId].title;
                            Global.offerID = "null";
                            Global.pitchResult = "null";
                            Global.pitchID = "null";

                            // One currency_sourced event is sent per achievement credit.
                            AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);

                            MainMenuState.instance.UpdateTreasury ();
                        }


                        // Mission coins on the coroutine path. Every case here refreshes the
                        // treasury right after the GameManager.TC change, before the analytics
                        // send.
                        if (missionID > -1 && missionSetID > -1)
                        {
                            switch (missionSetID)
                            {
                                // For example, missionSetID 0 with missionID 2 adds
                                // missionSet1[2].coins to GameManager.TC.
                                case 0:
                                    GameManager.TC += MissionSystemManager.missionSet1[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet1[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet1[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet1[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet1[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 1:
                                    GameManager.TC += MissionSystemManager.missionSet2[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet2[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet2[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet2[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet2[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 2:
                                    // For example, missionSetID 2 with missionID 4 reads
                                    // missionSet3[4] for the coins, the title and the analytics
                                    // values.
                                    GameManager.TC += MissionSystemManager.missionSet3[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet3[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet3[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet3[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet3[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 3:
                                    GameManager.TC += MissionSystemManager.missionSet4[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet4[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet4[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet4[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet4[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 4:
                                    GameManager.TC += MissionSystemManager.missionSet5[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet5[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet5[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet5[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet5[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 5:
                                    GameManager.TC += MissionSystemManager.missionSet6[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet6[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet6[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet6[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet6[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 6:
                                    // missionSetID 6 reads missionSet7.
                                    GameManager.TC += MissionSystemManager.missionSet7[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet7[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet7[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet7[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet7[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 7:
                                    GameManager.TC += MissionSystemManager.missionSet8[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet8[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet8[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet8[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet8[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 8:
                                    GameManager.TC += MissionSystemManager.missionSet9[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet9[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet9[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet9[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet9[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 9:
                                    GameManager.TC += MissionSystemManager.missionSet10[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet10[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet10[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet10[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet10[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 10:
                                    GameManager.TC += MissionSystemManager.missionSet11[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet11[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet11[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet11[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet11[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 11:
                                    // missionSetID 11 reads missionSet12.
                                    GameManager.TC += MissionSystemManager.missionSet12[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet12[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet12[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet12[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet12[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 12:
                                    GameManager.TC += MissionSystemManager.missionSet13[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet13[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet13[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet13[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet13[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 13:
                                    GameManager.TC += MissionSystemManager.missionSet14[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet14[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet14[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet14[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet14[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                                case 14:
                                    // The final case reads missionSet15. Values outside 0 to 14
                                    // send no event and credit nothing.
                                    GameManager.TC += MissionSystemManager.missionSet15[missionID].coins;
                                    MainMenuState.instance.UpdateTreasury ();

                                    Global.sourceType = "Mission Reward";
                                    Global.sourceName = "" + MissionSystemManager.missionSet15[missionID].title;
                                    Global.gcSourced = MissionSystemManager.missionSet15[missionID].coins.ToString();
                                    Global.pcSourced = "0";
                                    Global.gcSourcedDouble = MissionSystemManager.missionSet15[missionID].coins;
                                    Global.pcSourcedDouble = 0.00;
                                    Global.monetizedGCCollection = Global.monetizedGCCollection + MissionSystemManager.missionSet15[missionID].coins;
                                    Global.monetizedPCCollection = Global.monetizedPCCollection;
                                    Global.offerID = "null";
                                    Global.pitchResult = "null";
                                    Global.pitchID = "null";

                                    AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.currency_sourced);
                                    break;
                            }
                        }
                        // On this path the menu coin animation stops here, after the coin totals
                        // have changed and the treasury has been refreshed.
                        GenerateCollectableCoins.instance.inMenuHUDCoinAnimator.SetBool ("CoinAnim", false);
                        // Same daily-bonus handling as on the physics path. It runs whenever
                        // rewardRecieved is set, alongside any other reward credited above.
                        if(DailyRewardSystem.instance.rewardRecieved)
                        {
                            DailyRewardSystem.instance.UpdateDailyRewardRecieved();
                            DailyRewardSystem.instance.DisablePopup ();
                        }
                    }
                    // Outside the branch chain, as on the physics path, so any last XP icon
                    // triggers a treasury refresh.
                    if (isXP)
                    {
                        MainMenuState.instance.UpdateTreasury ();
                    }
                }
            }
        }
    }
}
