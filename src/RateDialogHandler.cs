/*
 * Shows UniRate's prompt texts and forwards each of the three answers to UniRate.Instance by
 * message name. Each answer then plays the Hide trigger and asks the object tagged Win to Dismiss.
 * rateAnimator is set in Start, so the click handlers need Start to have run.
 */
using UnityEngine;
using UnityEngine.UI ;

public class RateDialogHandler : MonoBehaviour {
	public Text title ; 
	public Text rateMsg ;
	public Text rateBtnText ;
	public Text remindText;
	public Text cancelText ;
	Animator rateAnimator ;
	// Use this for initialization
	void Start () {

		title.text = UniRate.Instance.MessageTitle ;

		rateMsg.text = UniRate.Instance.Message ;
		rateBtnText.text = UniRate.Instance.RateButtonLabel ; 
		remindText.text = UniRate.Instance.RemindButtonLabel ;
		cancelText.text = UniRate.Instance.CancelButtonLabel ; 
		rateAnimator  =  transform.GetComponent<Animator>() ;
	}
	
	public void RateMeClicked(){
		UniRate.Instance.SendMessage ("UniRateUserWantToRate") ;
		rateAnimator.SetTrigger ("Hide") ;
		// Requires an object tagged Win; otherwise FindWithTag returns null and SendMessage
		// throws.
		GameObject.FindWithTag ("Win").SendMessage ("Dismiss") ;

	}
	public void RemindMeClicked(){
		UniRate.Instance.SendMessage ("UniRateUserWantRemind") ;
		rateAnimator.SetTrigger ("Hide") ;
		GameObject.FindWithTag ("Win").SendMessage ("Dismiss") ;

	}
	public void CancelClicked(){
		UniRate.Instance.SendMessage ("UniRateUserDeclinedPrompt") ;
		rateAnimator.SetTrigger ("Hide") ;
		GameObject.FindWithTag ("Win").SendMessage ("Dismiss") ;

	}
	public void PopedUp(){
		rateAnimator.SetTrigger("Stay") ;
	}
}
