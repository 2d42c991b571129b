// The game's Facebook login holder: the player's Facebook user ID sent with each app event.
public class FacebookManager {

	public static string userId;
}
