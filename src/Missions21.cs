/*
 * Stores one mission's state as plain public fields; nothing here validates or links them.
 */
using UnityEngine;

/// <summary>
/// Marks the class so Unity serializes its public fields.
/// </summary>
[System.Serializable]
public class Missions21
{
    public Mission21Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked;
    public bool isClaimed;
    /// <summary>
    /// Starts at 0 and is never clamped to targetProgress here.
    /// </summary>
    public int currentProgress;
}
