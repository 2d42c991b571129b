/*
 * Declares the AnalyticsManager component's shared switches for three analytics backends and the
 * set of event names it can report. Events are passed around as AnalyticsEventName values; for
 * example, AnimationEvents.LoadCityForDemoLevel sends ftue_l1_level_start through
 * AnalyticsManager.instance.SendAnalyticsEvent. The enum groups several kinds of events: tutorial
 * steps for the first two levels, screen views, logins and invites, and segment markers. It also
 * covers purchase and verification outcomes, engagement steps, and party bus and periodic offer
 * events.
 */
using UnityEngine;
using Facebook.Unity;

public partial class AnalyticsManager : MonoBehaviour
{
	/// <summary>
	/// All three switches start as true. Because they are static, every AnalyticsManager shares
	/// them, and they keep their values across scene loads.
	/// </summary>
	public static bool enableAmazonAnalytics = true;
	public static bool enableFacebookAnalytics = true;
	public static bool enableFirebaseAnalytics = true;

	public static string pathformail = "click";

	/// <summary>
	/// Members take implicit values from zero in declaration order. Inserting or reordering a
	/// member shifts the number of every later one, so append new events at the end if numeric
	/// values are stored or compared anywhere.
	/// </summary>
	public enum AnalyticsEventName
	{
		/// <summary>
		/// These record currency being spent and being gained.
		/// </summary>
		currency_sunk,
		currency_sourced,
		/// <summary>
		/// The ftue_l1_ members follow the first tutorial level in play order, from app start to
		/// the white sauce pasta step.
		/// </summary>
		ftue_l1_app_start,
		ftue_l1_level_start,
		ftue_l1_first_prompt,
		ftue_l1_second_prompt,
		ftue_l1_pasta_placed,
		ftue_l1_sauce_placed,
		ftue_l1_sauce_cooked,
		ftue_l1_mix_done,
		ftue_l1_served_to_customer,
		ftue_l1_tip_picked_up,
		ftue_l1_coffee_prompt_shown,
		ftue_l1_coffee_ready,
		ftue_l1_coffee_served,
		ftue_l1_level1_cleared,
		ftue_l1_achievements_opened,
		ftue_l1_achievement_reward_claimed,
		ftue_l1_second_level_start,
		ftue_l1_first_upgrade_prompt1,
		ftue_l1_first_upgrade_done,
		ftue_l1_second_level_clear,
		ftue_l1_second_upgrade_done,
		ftue_l1_white_sauce_pasta_prompt,
		ftue_l1_whitesaucepasta_done,
		/// <summary>
		/// The ftue_l2_ members cover the pizza tutorial. A _dragStart suffix marks the start of a
		/// drag and _done its completion, and the numbered variants repeat the same steps for the
		/// second and third pizza.
		/// </summary>
		ftue_l2_taponpizzabase_done,
		ftue_l2_put_some_cheese_done,
		ftue_l2_put_it_in_the_oven_dragStart,
		ftue_l2_put_it_in_the_oven_done,
		ftue_l2_pizza_baking_done,
		ftue_l2_pizza_serve_to_customer_dragStart,
		ftue_l2_pizza_serve_to_customer_done,
		ftue_l2_collect_tip_done,
		ftue_l2_start_making_chicken_wings_done,
		ftue_l2_tap_on_pizzaBase2_done,
		ftue_l2_put_some_cheese2_done,
		ftue_l2_put_it_in_the_oven2_dragStart,
		ftue_l2_put_it_in_the_oven2_done,
		ftue_l2_pizza_baking2_done,
		ftue_l2_pizza2_drag_to_empty_slot_dragStart,
		ftue_l2_pizza2_drag_to_empty_slot_done,
		ftue_l2_pizza2_serve_to_customer_dragStart,
		ftue_l2_pizza2_serve_to_customer_done,
		ftue_l2_tap_on_pizzaBase3_done,
		ftue_l2_put_some_cheese3_done,
		ftue_l2_add_some_tomato_sauce_done,
		ftue_l2_put_it_in_the_oven3_dragStart,
		ftue_l2_put_it_in_the_oven3_done,
		ftue_l2_pizza_baking3_done,
		ftue_l2_pizzaservetocustomer3_done,
		/// <summary>
		/// The nonLinear members mark tutorial branches outside the main sequence, such as a retry,
		/// leaving at level end or a burnt dish. One of them is spelled with a capital L, and
		/// member names are case-sensitive.
		/// </summary>
		ftue_l1_nonLinear_retry_first_level,
		ftue_L1_nonLinear_go_home_at_level1_end,
		ftue_l1_nonLinear_levelUp,
		ftue_l1_nonLinear_mission,
		ftue_l1_nonLinear_sauce_burnt_prompt_shown,
		ftue_l1_nonLinear_sauce_burnt_completed,
		ftue_l2_nonLinear_pizzaBurned,
		daily_reward_shown,
		missions_and_achievements_shown,
		gPlay_missions_and_achievements_shown,
		upgrade_screen_shown,
		settings_screen_shown,
		location_stat_screen_shown,
		exterior_upgrade_screen_shown,
		exterior_upgrade_item_selected,
		store_screen_shown,
		store_iap_cta_tapped,
		incent_video_cta_tapped,
		incent_video_playback_finished,
		incent_install_offerwall_opened,
		app_launch  ,
		level_attempt,
		fb_login,
		gplay_login,
		gamecenter_login,
		fb_invite_send,
		fb_invitee_join,
		achievement_cleared,
		mission_cleared,
		challenge_completed,
		challenge_level_attempt,
		challenge_bought_in,
		food_truck_festival_enabled,
		/// <summary>
		/// There are fifteen eligibility segments and fifteen completion segments, one for each
		/// city number from 1 to 15.
		/// </summary>
		Seg_challenge_eligible_city1,
		Seg_challenge_eligible_city2,
		Seg_challenge_eligible_city3,
		Seg_challenge_eligible_city4,
		Seg_challenge_eligible_city5,
		Seg_challenge_eligible_city6,
		Seg_challenge_eligible_city7,
		Seg_challenge_eligible_city8,
		Seg_challenge_eligible_city9,
		Seg_challenge_eligible_city10,
		Seg_challenge_eligible_city11,
		Seg_challenge_eligible_city12,
		Seg_challenge_eligible_city13,
		Seg_challenge_eligible_city14,
		Seg_challenge_eligible_city15,
		Seg_city_completed_1,
		Seg_city_completed_2,
		Seg_city_completed_3,
		Seg_city_completed_4,
		Seg_city_completed_5,
		Seg_city_completed_6,
		Seg_city_completed_7,
		Seg_city_completed_8,
		Seg_city_completed_9,
		Seg_city_completed_10,
		Seg_city_completed_11,
		Seg_city_completed_12,
		Seg_city_completed_13,
		Seg_city_completed_14,
		Seg_city_completed_15,
		/// <summary>
		/// Exactly one of the three device type members is meant to describe a device; the spender
		/// members describe purchase history.
		/// </summary>
		Seg_deviceType_tablet,
		Seg_deviceType_phone,
		Seg_deviceType_unknown,
		Seg_playerType_spender,
		Seg_playerType_repeatSpender,
		Seg_playerType_bigSpender,
		Seg_facebook_loggedIn,
		Seg_facebook_invited,
		Seg_party_bus_unlocked,
		exp_register_player,
		pitch_action_taken,
		android_write_permission_dismissed,
		/// <summary>
		/// Purchase outcomes come in two sets, iap_gp_ and iap_apple_, each with initiated,
		/// successful and failed members. The double verification outcomes appear once with the
		/// iap_gp_ prefix and once with no store prefix.
		/// </summary>
		iap_gp_transaction_initated,
		iap_gp_transaction_succesful,
		iap_gp_transaction_failed,
		iap_gp_double_verification_initiated,
		iap_gp_double_verification_succesful,
		iap_gp_double_verification_failed,
		iap_apple_transaction_initated,
		iap_apple_transaction_succesful,
		iap_apple_transaction_failed,
		iap_double_verification_initiated,
		iap_double_verification_succesful,
		iap_double_verification_failed,
		ow_engagement_1,
		ow_engagement_2,
		ow_engagement_3,
		playblazer_data_migration_started,
		playblazer_data_migration_completed,
		conflict_resolution_gamesave_selected,
		not_internet_popup,
		/// <summary>
		/// The party bus members run from tutorial start through funding to reward claim. The last
		/// two members mark the start and end of a periodic offer.
		/// </summary>
		party_bus_ftue_started,
		party_bus_ftue_done,
		party_bus_screen_shown,
		party_bus_funded,
		party_bus_reward_claimed,
		periodic_offer_started,
		periodic_offer_terminated
	}


}
