/*
 * Holds one mission's state as bare public fields, with no methods, defaults or checks.
 */
using UnityEngine;


/// <summary>
/// Lets Unity's serializer, including JsonUtility, save and restore these public fields.
/// </summary>
[System.Serializable]
public class Missions20
{
    public Mission20Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked;
    public bool isClaimed;
    /// <summary>
    /// Nothing here keeps this at or below targetProgress.
    /// </summary>
    public int currentProgress;
}
