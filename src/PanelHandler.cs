/*
 * Relays a panel's slide-in and slide-out moments to any listeners through two static events, and
 * switches all child buttons between interactable and not. Because the events are static, every
 * instance shares the same subscriber lists.
 */
using UnityEngine;
using UnityEngine.UI ;

public class PanelHandler : MonoBehaviour {
	public delegate void PanelSlideIn();
	public delegate void PanelSlideOut();
	public static event PanelSlideIn PanelPresented;
	public static event PanelSlideOut PanelDisabled;
	void OnEnable(){

	}
	void OnDisable(){
	}
	// Use this for initialization
	void Start () {
	}


	public void PanelSlidedIn()
	{
		// With no subscriber to PanelPresented nothing happens at all: the IsMenu trigger is not
		// set and the buttons stay as they were.
		if (PanelPresented != null) {
			transform.GetComponent<Animator> ().SetTrigger ("IsMenu");
			PanelPresented ();
			ActivateButtons();
		}
	}
	public void PanelSlidedOut()
	{
		if (PanelDisabled != null) {
			PanelDisabled ();
		}
	}

	public void PanelStartedMoveOut()
	{
		DeactivateButton();
	}
	public void ActivateButtons(){
		Button[] allButton = this.transform.GetComponentsInChildren<Button> ();
		for (int i = 0; i < allButton.Length; i++) {
			allButton [i].interactable = true;
		}
	}
	public void DeactivateButton(){
			Button[] allButton = this.transform.GetComponentsInChildren<Button> ();
			for (int i = 0; i < allButton.Length; i++) {
				allButton [i].interactable = false;
			}
		}

}
