// Stand-in for the UniRate plug-in: the rate prompt's texts, and the player's choice kept when a
// choice message arrives. Nothing opens a store.
using UnityEngine;

public class UniRate : MonoBehaviour
{
	static UniRate instance;

	public static UniRate Instance
	{
		get {
			if (instance == null)
				instance = new GameObject("UniRate").AddComponent<UniRate>();
			return instance;
		}
	}

	public string MessageTitle = "Rate this game";
	public string Message = "Enjoying the puzzles? Please take a moment to rate the game.";
	public string RateButtonLabel = "Rate now";
	public string RemindButtonLabel = "Remind me later";
	public string CancelButtonLabel = "No, thanks";
	public string userChoice;

	void UniRateUserWantToRate() { userChoice = "rate"; }
	void UniRateUserWantRemind() { userChoice = "remind"; }
	void UniRateUserDeclinedPrompt() { userChoice = "decline"; }
}
