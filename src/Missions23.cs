/*
 * Carries one mission's state as public fields only; progress and flags are never checked here.
 */
using UnityEngine;


/// <summary>
/// Lets Unity's serializer, such as JsonUtility, handle this class.
/// </summary>
[System.Serializable]
public class Missions23
{
    public Mission23Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked;
    public bool isClaimed;
    /// <summary>
    /// No bound against targetProgress is enforced here.
    /// </summary>
    public int currentProgress;
}
