/*
 * Localizes a quit confirmation's title, message and two answer labels once in Start, and drives
 * its Animator.
 */
using UnityEngine;
using UnityEngine.UI ;
using SmartLocalization ;
public class QuitAlert : MonoBehaviour {
	public Text title ;
	public Text message ;
	public Text yesText  ;
	public Text noText ;
	void OnEnable () {

		
	}
	// Use this for initialization
	void Start () {
		
		title.text = LanguageManager.Instance.GetTextValue (Constants.ALERT_QUIT) ;
		message.text = LanguageManager.Instance.GetTextValue (Constants.QUIT_MSG) ;
		yesText.text = LanguageManager.Instance.GetTextValue (Constants.ALERT_YES) ; 
		noText.text = LanguageManager.Instance.GetTextValue (Constants.ALERT_NO) ;
	}
	public void StayAlert(){
		
		transform.GetComponent<Animator> ().SetTrigger ("StayAlert");
	}
	public void AlertHide(){
		// Notifies the object tagged Hud by message name; without an object carrying that tag,
		// FindGameObjectWithTag returns null and the call throws.
		GameObject.FindGameObjectWithTag ("Hud").SendMessage ("AlertHidden") ;
	}
}
