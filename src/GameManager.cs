// The player's coins (TC) and gems (TG), and the level being played.
public class GameManager {

	public static int TC;
	public static int TG;
	public static int levelNumber;
	public static int challangeLevelNumber;
}
