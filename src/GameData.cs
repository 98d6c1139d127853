/// <summary>
/// The game state the screens read. The game sets it as the player goes on; the values here are
/// those of a new player.
/// </summary>
public class GameData
{
	public static int totalKeys = 0;

	// Categories 8 to 12 start locked.
	public static bool en8_lock = true;
	public static bool en9_lock = true;
	public static bool en10_lock = true;
	public static bool en11_lock = true;
	public static bool en12_lock = true;

	public static bool isMusicON = true;

	/// <summary>
	/// The chosen main category, 1-based, as an index into Reader's lists and as its number.
	/// </summary>
	public static int mainCategoryIndex = 1;
	public static int mainCategory = 1;
}
