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
	
		catBtnText.text = LanguageManager.Instance.GetTextValue ("PuzzleCat") ;
		questBtnText.text = LanguageManager.Instance.GetTextValue ("PuzzleQuest") ;
		keysBtnText.text = LanguageManager.Instance.GetTextValue ("PuzzleKeys" ) ;
		// Appends the key count to the localized label, so 3 keys gives the label followed by
		// "(3)".
		keysBtnText.text = keysBtnText.text+"("+GameData.totalKeys+")" ;
		howToText.text  = LanguageManager.Instance.GetTextValue ("KeyHowTo") ;
		hint1Text.text = LanguageManager.Instance.GetTextValue ("KeyHint1") ;
		hint2Text.text = LanguageManager.Instance.GetTextValue ("KeyHint2") ;
		hint3Text.text = LanguageManager.Instance.GetTextValue ("KeyHint3") ;
		// Bare count. Both places read GameData.totalKeys only when UpdateText runs.
		keyCount.text  = ""+GameData.totalKeys  ;
		inviteText.text = LanguageManager.Instance.GetTextValue ("FBIvite") ;
	}
}
