/*
 * Localizes the result panel's labels and styles its invite and share buttons, each with a Tail
 * child tinted to match. The invite button follows FB.IsLoggedIn as in the pause panel. The share
 * button ends up interactable with activeColor in both branches of SetUP.
 */
using UnityEngine;
using UnityEngine.UI ;
using SmartLocalization ;

public class ResultPanel : MonoBehaviour {
	public Text resultHeadText;
	public Text playAgainText;
	public Text shareText;
	public Text inviteText;

	public Button inviteBtn ;
	public Button shareButton;
	Color activeColor;
	Color disabledColor;
	RectTransform tail1;
	RectTransform tail2;
	void OnEnable(){
		activeColor = new Color (0.2509804f, 0.37254903f, 0.5882353f, 1);
		disabledColor = new Color (0.63529414f, 0.63529414f, 0.63529414f, 1);

		tail1 = (RectTransform)this.inviteBtn.gameObject.transform.FindChild ("Tail");
		// Both Tail lookups run before SetUP, which tints them, so each button needs a direct
		// child named Tail with a RectTransform.
		tail2 = (RectTransform)this.shareButton.gameObject.transform.FindChild ("Tail");
		SetUP ();


	}
	void SetUP(){
		if (!FB.IsLoggedIn) {
			inviteBtn.interactable = false ;
			inviteBtn.image.color = disabledColor ;
			tail1.transform.GetComponent<Image>().color = disabledColor;

			shareButton.interactable = true  ;
			shareButton.image.color = activeColor;
			tail2.transform.GetComponent<Image>().color = activeColor;

		} else {
			inviteBtn.interactable = true  ;
			inviteBtn.image.color = activeColor;
			tail1.transform.GetComponent<Image>().color = activeColor;
			shareButton.interactable = true  ;
			shareButton.image.color = activeColor;
			tail2.transform.GetComponent<Image>().color = activeColor;
		}
	}
	public void SetUpInviteButton(){
		// Delays the recheck by 0.15 seconds; Invoke finds SetUP by name.
		Invoke ("SetUP", 0.15f);

	}
	public void UpdateText(){
		resultHeadText.text  =  LanguageManager.Instance.GetTextValue (Constants.WIN_HEADER_TEXT) ;
		playAgainText.text  =  LanguageManager.Instance.GetTextValue (Constants.WIN_PLAY_AGAIN) ;
		shareText.text  =  LanguageManager.Instance.GetTextValue (Constants.WIN_SHARE) ;
		inviteText.text  =  LanguageManager.Instance.GetTextValue (Constants.SETTING_INVITE) ;

	}
}
