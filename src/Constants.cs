/*
 * Holds fixed values for the rest of the game in one plain class that is not a component: board
 * size, per-level counts, a fade duration, string keys, language codes and short string
 * identifiers grouped by screen in regions. Every member is a public const, so values are read
 * through the class name, need no instance and are fixed at compile time.
 */
using UnityEngine;

public class Constants 
{

	#region other constants
	
	/// <summary>
	/// TOTAL_ROWS and TOTAL_COLUMNS are separate values, both 11 here, giving an 11 by 11 layout of
	/// 121 cells; changing one leaves the other as is.
	/// </summary>
	public const int		TOTAL_ROWS				= 11;
	public const int		TOTAL_COLUMNS			= 11;
	
	/// <summary>
	/// Plain counts with no range check in this class, so any limits belong to the code that reads
	/// them.
	/// </summary>
	public const int		STAR_PER_LEVEL			= 5;
	public const int		KEYS_PER_LEVEL			= 1;
	public const int		QUEST_AWARD				= 5;

	/// <summary>
	/// The f suffix makes the literal a float; 0.055 alone is a double and would not convert
	/// implicitly to float.
	/// </summary>
	public const float		FADE_TIME				= 0.055f;

	/// <summary>
	/// Const strings compare by exact, case-sensitive value, so altering even one character
	/// produces a different key.
	/// </summary>
	public const string		KEY_SOUND				= "music";
	public const string		KEY_NOTIFICATION		= "notif";
	public const string		KEY_LANGUAGE			= "lang";
	public const string		KEY_LANGUAGE_NUM		= "lnum";
	public const string		KEY_TOTAL_KEYS			= "keys";
	public const string		KEY_FREE_KEY			= "freeKey";

	/// <summary>
	/// All string values from here to LAST_LEVEL_ID differ from each other and from the keys above,
	/// so none of them collide.
	/// </summary>
	public const string		FIVE_STAR_LEVEL			= "5SL";
	public const string		TIME_145_LEVEL			= "145L";
	public const string		TIME_130_LEVEL			= "130L";
	public const string		TIME_115_LEVEL			= "115L";
	
	public const string		CC_TIME_300				= "300CC";
	public const string		CC_TIME_245				= "245CC";

	public const string		KEY_LEVEL				= "keyLevels";
	public const string		LAST_LEVEL_TIME			= "LLT";
	public const string		LAST_LEVEL_ID			= "LID";

	
	
	public const int		H4						= 4;
	public const int		H8						= 8;
	public const int		D1						= 1;
	public const int		D3						= 3;
	public const int		D7						= 7;
	public const int		D14						= 14;
	public const int		D30						= 30;

	#endregion
	
	#region language constants
	
	/// <summary>
	/// Lower-case two-letter codes matching the ISO 639-1 codes of the languages each constant
	/// names.
	/// </summary>
	public const string		LANG_ENGLISH			= "en";
	public const string		LANG_SPANISH			= "es";
	public const string		LANG_PORTUGUESE			= "pt";
	public const string		LANG_GERMAN				= "de";
	public const string		LANG_FRENCH				= "fr";
	public const string		LANG_ITALIAN			= "it";
	public const string		LANG_RUSSIAN			= "ru";

	#endregion

	#region LaunchUI constants
	
	/// <summary>
	/// From this region on, values are short identifier strings grouped by screen; region names
	/// only organise the source and have no effect at run time.
	/// </summary>
	public const string		LAUNCH_FB				= "FBText";
	public const string		LAUNCH_GUEST			= "GuestText";
	
	#endregion

	#region LobbyUI constants

	public const string 	LOBBY_CAT 				= "CatBtn";
	public const string 	LOBBY_QUICK 			= "QuickBtn";
	public const string 	LOBBY_LANG				= "LangBtn";
	public const string 	LOBBY_KIDS				= "KidBtn";
	public const string 	KIDS_MODE 				= "KidsMode";
	
	#endregion

	#region Puzzle constants

	public const string 	NEED_TEXT 				= "Need";
	public const string 	UNLOCK_TEXT 			= "ToUnlock";

	public const string 	LANGUAGE_HEADER 		= "LangHead";
	
	public const string 	PUZZLE_TOP_INFO_CAT 	= "PuzzleHeadCat";
	public const string 	PUZZLE_TOP_INFO_QUEST 	= "PuzzleHeadQuest";
	public const string 	PUZZLE_TOP_INFO_KEYS 	= "PuzzleHeadKeys";
	
	public const string 	PUZZLE_CAT_BTN 			= "PuzzleCat";
	public const string 	PUZZLE_QUEST_BTN 		= "PuzzleQuest";
	public const string 	PUZZLE_KEYS_BTN 		= "PuzzleKeys";
	
	/// <summary>
	/// Hint values follow a numbered pattern, KeyHint1 to KeyHint3, while the constant names use
	/// ONE, TWO and THIRD.
	/// </summary>
	public const string 	PUZZLE_HOW_TO 			= "KeyHowTo";
	public const string 	PUZZLE_HINT_ONE 		= "KeyHint1";
	public const string 	PUZZLE_HINT_TWO 		= "KeyHint2";
	public const string 	PUZZLE_HINT_THIRD 		= "KeyHint3";
	
	#endregion	
	
	#region SettingUI constants

	public const string 	SETTING_HEADER_TEXT 	= "SetHead";
	public const string 	SETTING_NOTIFICATION_TEXT = "SetNotif";
	public const string 	SETTING_SOUND_TEXT 		= "SetSound";
	public const string 	SETTING_SUPPORT_TEXT 	= "SetSuport";
	public const string 	SETTING_LIKE_TEXT 		= "SetLIke";
	public const string		SETTING_INVITE 			= "FBIvite";
	public const string		SETTING_LOGOUT 			= "FBLogout";

	#endregion
	
	#region AlertUI constant
	
	public const string		ALERT_LOGOUT			= "AlertLog";
	public const string		ALERT_NETWORK			= "AlertNet";
	public const string		ALERT_QUIT				= "AlertQuit";
	public const string		QUIT_MSG				= "QuitMsg";
	public const string		ALERT_YES				= "Yes";
	public const string		ALERT_NO				= "No";
	public const string		ALERT_OK				= "Ok";
	public const string		ALERT_UNLOCKED_MESSAGE	= "Unlocked";
	public const string		ALERT_UNLOCKED			= "UnlockTitle";
	
	#endregion
	
	#region PuzzleHud constants
	
	public const string		HUD_TIMER				= "HudTime";
	public const string		HUD_BEST_TIME			= "HudBest";
	public const string		HUD_WORD_FOUND			= "HudWord";

	#endregion

	#region PauseUI constants

	public const string		PAUSE_HEADER_TEXT		= "PauseHead";
	public const string		PAUSE_WORD_FOUND		= "PauseFound";
	public const string		PAUSE_CURRENT_TIME		= "PauseTime";
	public const string		PAUSE_RESUME			= "PauseResume";
	public const string		PAUSE_PLAY_AGAIN		= "PauseAgain";
	
	#endregion

	#region WinUI constants
	
	public const string 	WIN_HEADER_TEXT			= "WinHead";
	public const string		WIN_BEST_TEXT			= "WinBest";
	public const string		WIN_YOU_GOT				= "WinGot";
	public const string		WIN_ZERO_KEY			= "WinZero";
	public const string		WIN_ALREADY_KEY			= "HaveKey";
	public const string		WIN_AWARD				= "Award";
	public const string		WIN_KEYS				= "WinKeys";
	public const string		WIN_PLAY_AGAIN			= "WinAgain";
	public const string		WIN_SHARE				= "WinShare";

	#endregion

	#region SideLobby constants
	
	/// <summary>
	/// The only member of its region; its value equals the region's name, SideLobby.
	/// </summary>
	public const string		SIDE_LOBBY				= "SideLobby";

	#endregion
}
