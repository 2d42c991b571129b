// The game's Facebook analytics holder: the device model sent with each Facebook app event.
public class FacebookAnalytics {

	public static string deviceModel;
}
