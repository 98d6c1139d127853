using UnityEngine;

/// <summary>
/// On the object tagged Hud: hides the quit alert.
/// </summary>
public class Hud : MonoBehaviour {
	public GameObject quitAlert ;

	void AlertHidden(){
		quitAlert.SetActive (false) ;
	}
}
