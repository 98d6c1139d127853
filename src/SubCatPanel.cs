/*
 * Switches every active Button on this object or its children to interactable or not in one pass,
 * keeping no state of its own.
 */
using UnityEngine;
using UnityEngine.UI ;

public class SubCatPanel : MonoBehaviour {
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
