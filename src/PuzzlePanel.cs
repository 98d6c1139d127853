/*
 * Fills the puzzle panel's button, hint and invite labels from the current language. It shows
 * GameData.totalKeys twice: appended to the keys button label and alone in keyCount. Calling
 * UpdateText again after a language or key change refreshes every label.
 */
using UnityEngine;
using UnityEngine.UI ;
using SmartLocalization ;
public class PuzzlePanel : MonoBehaviour {

	public Text catBtnText ;
	public Text questBtnText ;
	public Text keysBtnText ;
	public Text howToText ;
	public Text hint1Text ;
	public Text hint2Text ;
	public Text hint3Text ;
	public Text keyCount ;
	public Text inviteText ;

	public void UpdateText(){
	
		catBtnText.text = LanguageManager.Instance.GetTextValue (Constants.PUZZLE_CAT_BTN) ;
		questBtnText.text = LanguageManager.Instance.GetTextValue (Constants.PUZZLE_QUEST_BTN) ;
		keysBtnText.text = LanguageManager.Instance.GetTextValue (Constants.PUZZLE_KEYS_BTN ) ;
		// The localized label is assigned first, so the count is appended once per call; with
		// totalKeys 5 the label becomes its localized text followed by (5).
		keysBtnText.text = keysBtnText.text+"("+GameData.totalKeys+")" ;
		howToText.text  = LanguageManager.Instance.GetTextValue (Constants.PUZZLE_HOW_TO) ;
		hint1Text.text = LanguageManager.Instance.GetTextValue (Constants.PUZZLE_HINT_ONE) ;
		hint2Text.text = LanguageManager.Instance.GetTextValue (Constants.PUZZLE_HINT_TWO) ;
		hint3Text.text = LanguageManager.Instance.GetTextValue (Constants.PUZZLE_HINT_THIRD) ;
		keyCount.text  = ""+GameData.totalKeys  ;
		inviteText.text = LanguageManager.Instance.GetTextValue (Constants.SETTING_INVITE) ;
	}
}
