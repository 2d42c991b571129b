/*
 * Records one mission's state in public fields with no methods, defaults or validation.
 */
using UnityEngine;

/// <summary>
/// Allows Unity to serialize these public fields.
/// </summary>
[System.Serializable]
public class Missions24
{
    public Mission24Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked;
    public bool isClaimed;
    /// <summary>
    /// Starts at 0 and is never compared with targetProgress here.
    /// </summary>
    public int currentProgress;
}
