/*
 * Localizes the pause panel's labels and styles its invite button by FB.IsLoggedIn. When logged
 * in, the button is enabled and drawn in activeColor; otherwise it is not interactable and drawn
 * in disabledColor. OnEnable builds both colors and finds the button's Tail child before calling
 * SetUP, which needs them.
 */
using UnityEngine;
using UnityEngine.UI ;
using SmartLocalization ;

public class PausePanel : MonoBehaviour {

	public Text pauseHeadText;
	public Text wordFoundText;
	public Text currentTimeText;
	public Text resumeText;
	public Text playAgainText;
	public Text inviteText;
	
	public Button inviteBtn;
	Color activeColor;
	Color disabledColor;
	RectTransform tail1;

	void OnEnable(){
		activeColor = new Color (0.2509804f, 0.37254903f, 0.5882353f, 1);
		disabledColor = new Color (0.63529414f, 0.63529414f, 0.63529414f, 1);

		// Tail must be a direct child of the invite button, and it must carry a RectTransform or
		// the cast throws.
		tail1 = (RectTransform)this.inviteBtn.gameObject.transform.FindChild ("Tail");
		SetUP ();

	
	}
	void SetUP(){
		if (!FB.IsLoggedIn) {
			inviteBtn.interactable = false ;
			inviteBtn.image.color = disabledColor ;
			tail1.transform.GetComponent<Image>().color = disabledColor;		
		} else {
			inviteBtn.interactable = true  ;
			inviteBtn.image.color = activeColor;
			tail1.transform.GetComponent<Image>().color = activeColor;
		}
	}
	public void SetUpInviteButton(){
		// Rechecks the login state after a 0.25 second delay rather than at once; Invoke finds
		// SetUP by name, so renaming that method silently breaks this call.
		Invoke ("SetUP", 0.25f);

	}
	public void UpdateText(){
		pauseHeadText.text  =  LanguageManager.Instance.GetTextValue (Constants.PAUSE_HEADER_TEXT) ;
		wordFoundText.text  =  LanguageManager.Instance.GetTextValue (Constants.PAUSE_WORD_FOUND) ;
		currentTimeText.text  =  LanguageManager.Instance.GetTextValue (Constants.PAUSE_CURRENT_TIME) ;
		resumeText.text  =  LanguageManager.Instance.GetTextValue (Constants.PAUSE_RESUME) ;
		playAgainText.text  =  LanguageManager.Instance.GetTextValue (Constants.PAUSE_PLAY_AGAIN) ;
		inviteText.text  =  LanguageManager.Instance.GetTextValue (Constants.SETTING_INVITE) ;

	}
}
