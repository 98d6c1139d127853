using UnityEngine;

/// <summary>
/// On the object tagged Win: hides the rate dialog once the player has chosen.
/// </summary>
public class Win : MonoBehaviour {
	public GameObject rateDialog ;

	void Dismiss(){
		rateDialog.SetActive (false) ;
	}
}
