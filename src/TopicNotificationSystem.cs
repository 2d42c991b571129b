/*
 * Collects the Firebase Cloud Messaging topic names the game uses as string constants, and wraps
 * the calls that join or leave a topic. Both wrappers read the shared
 * FirebaseAnalyticsEvents.isFirebaseInitialized flag and do nothing while it is false. A request
 * made before Firebase has started is therefore dropped, not queued, and the caller must repeat it
 * later. The class keeps no state of its own; callers pass these constants in.
 */
using UnityEngine;
using Firebase.Messaging;
using System;

public class TopicNotificationSystem {

	/// <summary>
	/// Each value goes to Firebase unchanged, so it must match the topic that messages are sent to
	/// character for character. FCM topic names may contain only letters, digits and -_.~%, which
	/// these lowercase, underscore-separated names satisfy.
	/// </summary>
	public const string NonBuyer = "monetization_non_buyers";
	//Regular Buyers
	public const string Buyer = "monetization_buyers";
	public const string HighFrequencyBuyer = "monetization_high_frequency_buyers";

	public const string LowVolumeBuyer = "monetization_low_volume_buyers";
	public const string MediumVolumeBuyer = "monetization_medium_volume_buyers";
	public const string HighVolumeBuyer = "monetization_high_volume_buyers";

	//Conversion Buyer
	public const string D3ConversionHoldouts = "monetization_d3_conversion_holdouts";
	public const string D7ConversionHoldouts = "monetization_d7_conversion_holdouts";
	public const string D14ConversionHoldouts = "monetization_d14_conversion_holdouts";
	public const string D30ConversionHoldouts = "monetization_d30_conversion_holdouts";

	//Challenge Mode
	public const string ChallengeModeEngagers = "challenge_mode_engagers";
	public const string ChallengeModeSlackers = "challenge_mode_slackers";
	public const string ChallengeModeAvoiders = "challenge_mode_avoiders";
	public const string ChallengeModeLastDayEngagers = "challenge_mode_last_day_engagers";
	public const string ChallengeModeLastDaySlackers = "challenge_mode_last_day_slackers";
	public const string ChallengeModerBuyers = "challenge_moder_buyers";

	//Ad viewer topic
	public const string AdViewer = "ad_viewers";
	public const string AdAvoiders = "ad_avoiders";
	public const string AdMediumFrequencyViewers = "ad_medium_frequency_viewers";
	public const string AdHighVolumeViewers = "ad_high_volume_viewers";
	//Offerwall topics
	public const string OfferWallAvoiders = "offerwall_avoiders";
	public const string OfferWallUsers = "offerwall_users";
	public const string OfferwallMediumFrequencyUsers = "offerwall_medium_frequency_users";
	public const string OfferwallHighFrequencyUsers = "offerwall_high_frequency_users";
	//Player age topics
	public const string Age0 = "age_d0";
	public const string Age1 = "age_d1";
	public const string Age3 = "age_d3";
	public const string Age7 = "age_d7";
	public const string Age14 = "age_d14";
	public const string Age21 = "age_d21";
	public const string Age30 = "age_d30";
	public const string Age45 = "age_d45";
	public const string Age60 = "age_d60";
	public const string Age75 = "age_d75";
	public const string Age90 = "age_d90";
	//Session Frequency
	public const string LowFrequencyPlayers = "session_low_frequency_players";
	public const string MediumFrequencyPlayers = "session_medium_frequency_players";
	public const string HighFrequencyPlayers = "session_high_frequency_players";
	public const string ExtremeFrequencyPlayers = "session_extreme_frequency_players";
	//Onboardings
	public const string FTUENonStarter = "ftue_non_starter_players";
	public const string FTUEInComplete = "ftue_incomplete_players";
	public const string FTUEComplete = "ftue_complete_players";

	//Party Bus FTUE Completed
	public const string PartyBusFTUECompleted = "ftue_party_bus_completed";

	//PB engagement
	public const string PBAvoiders = "party_bus_avoiders";
	public const string PBEngagers = "party_bus_engagers";
	public const string HighFrequencyPartiers = "party_bus_high_frequency_engagers";
	public const string MediumVolumePartiers = "party_bus_medium_volume_engagers";
	public const string HighVolumePartiers = "party_bus_high_volume_engagers";

	//Player stuck on the last level
	public const string topic_last_level_stuck = "topic_last_level_stuck";

	//player unlocked different location
	public const string location_unlocked_1_pasta = "location_unlocked_1_pasta";
	/// <summary>
	/// Like the line above it, each location topic puts its order number after location_unlocked_,
	/// and the numbers run from 1 to 15 across this list.
	/// </summary>
	public const string location_unlocked_2_pizza = "location_unlocked_2_pizza";
	public const string location_unlocked_3_texmex = "location_unlocked_3_texmex";
	public const string location_unlocked_4_baker = "location_unlocked_4_baker";
	public const string location_unlocked_5_sandwich = "location_unlocked_5_sandwich";
	public const string location_unlocked_6_oriental = "location_unlocked_6_oriental";
	public const string location_unlocked_7_bbq = "location_unlocked_7_bbq";
	public const string location_unlocked_8_breakfast = "location_unlocked_8_breakfast";
	public const string location_unlocked_9_waffle = "location_unlocked_9_waffle";
	public const string location_unlocked_10_icecream = "location_unlocked_10_icecream";
	public const string location_unlocked_11_bubbletea = "location_unlocked_11_bubbletea";
	public const string location_unlocked_12_fishnchips = "location_unlocked_12_fishnchips";
	public const string location_unlocked_13_bratwurst = "location_unlocked_13_bratwurst";
	public const string location_unlocked_14_tapas = "location_unlocked_14_tapas";
	public const string location_unlocked_15_space = "location_unlocked_15_space";



	/// <summary>
	/// Takes one topic per call, unlike Unsubscribe, so joining several topics needs one call for
	/// each. If Firebase is not yet initialized, the method returns without subscribing and without
	/// reporting anything.
	/// </summary>
	public static void Subscribe(string val)
	{
		if (FirebaseAnalyticsEvents.isFirebaseInitialized) {
			FirebaseMessaging.Subscribe (val);
		}
	}

	/// <summary>
	/// Accepts any number of topics through params; for example, Unsubscribe(Age0, Age1) leaves
	/// both topics. Calling it with no arguments gives an empty array, so the loop never runs.
	/// </summary>
	public static void Unsubscribe(params string[] val)
	{
		// The for has no braces, so its body is the whole if statement below. The initialization
		// flag is checked again for each topic, so when it is false every topic is skipped.
		for(int i=0;i<val.Length;i++)
		if (FirebaseAnalyticsEvents.isFirebaseInitialized) {
			FirebaseMessaging.Unsubscribe (val[i]);
		}
	}

}
