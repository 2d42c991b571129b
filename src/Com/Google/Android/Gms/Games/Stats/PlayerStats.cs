using System.Runtime.CompilerServices;

namespace Com.Google.Android.Gms.Games.Stats {
	/// <summary>
	/// <para>Class describing a set of stats for a single player. This class does not contain any Google dependencies making the structure independent from the rest of Google+ Play Games API. </para>
	/// </summary>
	/// <java-name>
	/// com/google/android/gms/games/stats/PlayerStats
	/// </java-name>
	public interface PlayerStats
	{

		/// <summary>
		/// <para>Get the average session length of the player (in minutes).</para>
		/// </summary>
		/// <returns>
		/// <para>The average session length.</para>
		/// </returns>
		/// <java-name>
		/// getAverageSessionLength
		/// </java-name>
		float getAverageSessionLength ();

		/// <summary>
		/// <para>Get the churn probability of player.</para>
		/// </summary>
		/// <returns>
		/// <para>Churn probability (between 0 and 1).</para>
		/// </returns>
		/// <java-name>
		/// getChurnProbability
		/// </java-name>
		float getChurnProbability ();

		/// <summary>
		/// <para>Get the number of days since the player last played a game.</para>
		/// </summary>
		/// <returns>
		/// <para>Number of days since last player.</para>
		/// </returns>
		/// <java-name>
		/// getDaysSinceLastPlayed
		/// </java-name>
		int getDaysSinceLastPlayed ();

		/// <summary>
		/// <para>Get the number of in-app purchases the player has made.</para>
		/// </summary>
		/// <returns>
		/// <para>The number of in-app purchases the player has made.</para>
		/// </returns>
		/// <java-name>
		/// getNumberOfPurchases
		/// </java-name>
		int getNumberOfPurchases ();

		/// <summary>
		/// <para>Get the number of sessions for the player.</para>
		/// </summary>
		/// <returns>
		/// <para>Number of sessions for the player.</para>
		/// </returns>
		/// <java-name>
		/// getNumberOfSessions
		/// </java-name>
		int getNumberOfSessions ();

		/// <summary>
		/// <para>Get the percentile of the session playtime for the player, when compared to other games in Google Play (between 0 and 1).</para>
		/// </summary>
		/// <returns>
		/// <para>The session percentile.</para>
		/// </returns>
		/// <java-name>
		/// getSessionPercentile
		/// </java-name>
		float getSessionPercentile ();

		/// <summary>
		/// <para>Get the percentile of the total amount the player has spent on in-app purchases compared to other games in Google Play (between 0 and 1).</para>
		/// </summary>
		/// <returns>
		/// <para>The spend percentile.</para>
		/// </returns>
		/// <java-name>
		/// getSpendPercentile
		/// </java-name>
		float getSpendPercentile ();

		/// <summary>
		/// <para>Get the spender probability of the player (between 0 and 1).</para>
		/// </summary>
		/// <returns>
		/// <para>Spender probability describing the probability if the player is a spender..</para>
		/// </returns>
		/// <java-name>
		/// getSpendProbability
		/// </java-name>
		float getSpendProbability ();

		/// <java-name>
		/// getHighSpenderProbability
		/// </java-name>
		float getHighSpenderProbability ();

		/// <summary>
		/// <para>Get the predicted total spend for the player in the next 28 days.</para>
		/// </summary>
		/// <returns>
		/// <para>Total Spend for the next 28 days</para>
		/// </returns>
		/// <java-name>
		/// getTotalSpendNext28Days
		/// </java-name>
		float getTotalSpendNext28Days ();
	}
}
