/*
 * Handles the side panel with its own pair of static events and labels. Slide-in sets the SideMenu
 * integer to 0, raises SidePanelPresented and enables all child buttons, while slide-out only
 * raises SidePanelDisabled. Labels are localized again on every enable.
 */
using UnityEngine;
using UnityEngine.UI ;
using SmartLocalization ;

public class SidePanelHandler : MonoBehaviour {

	public Text categoryText ;
	public Text lobbyText ;

	public delegate void SidePanelSlideIn();
	public delegate void SidePanelSlideOut();
	public static event SidePanelSlideIn SidePanelPresented;
	public static event SidePanelSlideOut SidePanelDisabled;
	void OnEnable(){
		UpdateText() ;
	}
	// Use this for initialization
	void Start () {
	}
	public void SidePanelSlidedIn()
	{
		// Without a SidePanelPresented subscriber, the Animator and buttons are left untouched and
		// nothing is logged.
		if (SidePanelPresented != null) {
			Debug.Log("SidePanelPresented") ;
			Animator anim =  transform.GetComponent<Animator> () ;
			anim.SetInteger("SideMenu", 0);
			SidePanelPresented ();
			ActivateButtons();
		}
	}
	public void SidePanelSlidedOut()
	{
		if (SidePanelDisabled != null) {
			Debug.Log("SidePanelDisabled") ;
			SidePanelDisabled ();
		}
	}

	public void SidePanelStartedMoveOut()
	{
		DeactivateButton();
	}
	public void ActivateButtons(){
		Button[] allButton = this.transform.GetComponentsInChildren<Button> ();
		for (int i = 0; i < allButton.Length; i++) {
			allButton [i].interactable = true;
		}
	}
	/// <summary>
	/// GetComponentsInChildren skips inactive objects, so buttons under disabled children keep
	/// their state.
	/// </summary>
	public void DeactivateButton(){
		Button[] allButton = this.transform.GetComponentsInChildren<Button> ();
		for (int i = 0; i < allButton.Length; i++) {
			allButton [i].interactable = false;
		}
	}

	public void UpdateText(){
		categoryText.text = LanguageManager.Instance.GetTextValue(Constants.LOBBY_CAT) ;
		lobbyText.text = LanguageManager.Instance.GetTextValue(Constants.SIDE_LOBBY) ;
	}
}
