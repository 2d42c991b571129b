/*
 * Keeps one mission's state in bare public fields, with no logic tying them together.
 */
using UnityEngine;

/// <summary>
/// Needed for Unity to serialize this class's public fields.
/// </summary>
[System.Serializable]
public class Missions22
{
    public Mission22Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked;
    /// <summary>
    /// Independent of isUnlocked here; both start false.
    /// </summary>
    public bool isClaimed;
    public int currentProgress;
}
