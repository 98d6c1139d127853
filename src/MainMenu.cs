using UnityEngine;

/// <summary>
/// On the object tagged MainMenu: shows and hides the unlock alert.
/// </summary>
public class MainMenu : MonoBehaviour {
	public GameObject unlockAlert ;

	void ShowUnlockAlert(){
		unlockAlert.SetActive (true) ;
	}
	void AlertHidden(){
		unlockAlert.SetActive (false) ;
	}
}
