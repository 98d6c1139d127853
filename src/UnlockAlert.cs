/*
 * Localizes an unlock notice's title, message and OK label in both OnEnable and Start. It plays
 * StayAlert on request and, on hide, notifies the object tagged MainMenu by message name.
 */
using UnityEngine;
using UnityEngine.UI ;
using SmartLocalization ;
public class UnlockAlert : MonoBehaviour {
	public Text title ;
	public Text message ;
	public Text okText  ;
	void OnEnable () {
		
		title.text = LanguageManager.Instance.GetTextValue (Constants.ALERT_UNLOCKED) ;
		message.text = LanguageManager.Instance.GetTextValue (Constants.ALERT_UNLOCKED_MESSAGE) ;
		okText.text = LanguageManager.Instance.GetTextValue (Constants.ALERT_OK) ; 
	}
	// Use this for initialization
	void Start () {
		
		title.text = LanguageManager.Instance.GetTextValue (Constants.ALERT_UNLOCKED) ;
		message.text = LanguageManager.Instance.GetTextValue (Constants.ALERT_UNLOCKED_MESSAGE) ;
		okText.text = LanguageManager.Instance.GetTextValue (Constants.ALERT_OK) ; 
	}
	public void StayAlert(){
		
		transform.GetComponent<Animator> ().SetTrigger ("StayAlert");
	}
	public void AlertHide(){
		// An object tagged MainMenu that has an AlertHidden method must exist; if the tag is
		// missing, the lookup returns null and the call throws.
		GameObject.FindGameObjectWithTag ("MainMenu").SendMessage ("AlertHidden") ;
	}
}
