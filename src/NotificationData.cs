/*
 * Defines plain serializable records that carry the text, image name and id for each kind of
 * reminder. They hold no logic, and nothing here reads or schedules them. The [Serializable]
 * attribute together with public fields lets Unity serialize every field, so instances can be
 * filled from serialized data instead of being built in code.
 */
using UnityEngine;
using System;


[Serializable]
public class DaysNotification
{
	public int day;
	public string notificationName; 
	public string notificationTitle; 
	public string notificationMessage;
	public string notificationImageName;
	public string notificationId;
}

[Serializable]
public class HoursNotification
{
	public int hours;
	public string notificationName; 
	public string notificationTitle; 
	public string notificationMessage;
	public string notificationImageName;
	public string notificationId;
}

[Serializable]
public class SeasonalEventNotification
{
	public string notificationName; 
	public string notificationTitle; 
	public string notificationMessage;
	public string notificationImageName;
	/// <summary>
	/// The id is an int here, while every other notification class in this file stores it as a
	/// string, so code that handles ids across kinds cannot treat them as one type.
	/// </summary>
	public int notificationId;
}

[Serializable]
public class ConverterNotification
{
	public string notificationName; 
	public string notificationTitle; 
	public string notificationMessage;
	public string notificationImageName;
	public string notificationId;
}


[Serializable]
public class MinutesNotification
{
	public int minutes;
	public string notificationName; 
	public string notificationTitle; 
	public string notificationMessage;
	public string notificationImageName;
	public string notificationId;
}

[Serializable]
public class UpgradeNotification
{
	/// <summary>
	/// This class is the only one with a seconds field. The other classes carry day, hours, minutes
	/// or cityID in that slot, or no leading int at all.
	/// </summary>
	public int seconds;
	public string notificationName; 
	public string notificationTitle; 
	public string notificationMessage;
	/// <summary>
	/// A second name, title and message sit beside the first set, so one upgrade entry holds two
	/// separate sets of text.
	/// </summary>
	public string notificationName1; 
	public string notificationTitle1; 
	public string notificationMessage1;
	public string notificationImageName;
	public string[] notificationDescription;
	public string notificationId;
}

[Serializable]
public class IncompleteOnboardingNotification
{
	public int minutes;
	public string notificationName; 
	public string notificationTitle; 
	public string notificationMessage;
	public string notificationImageName;
	public string[] notificationDescription;
	public string notificationId;
}
[Serializable]
public class LimitedEventNotification
{
	public int cityID;
	public string notificationName; 
	public string notificationTitle; 
	public string notificationMessage;
	public string notificationImageName;
	public string[] notificationDescription;
	public string notificationId;
}
[Serializable]
public class DailyRewardNotification
{
	public int day;
	public string notificationName; 
	public string notificationTitle; 
	public string notificationMessage;
	public string notificationImageName;
	public string[] notificationDescription;
	public string notificationId;
}
