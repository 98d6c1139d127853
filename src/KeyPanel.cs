/*
 * Each time the panel is enabled, it caches two colors and the invite button's Tail1 and Tail2
 * children, then tints the button and both tails blue and makes it clickable when FB.IsLoggedIn is
 * true, or grey and non-interactive when it is false.
 */
using UnityEngine;
using UnityEngine.UI;

public class KeyPanel : MonoBehaviour {

    public Button inviteBtn;

    private Color activeColor, disabledColor;
    private RectTransform tail1, tail2;

    void OnEnable()
    {
        activeColor = new Color(64F/255F,95F/255F,150F/255F,255F/255F);
        disabledColor = new Color(162F/255F, 162F/255F, 162F/255F, 255F/255F);
        tail1 = (RectTransform)inviteBtn.gameObject.transform.FindChild("Tail1");
        tail2 = inviteBtn.transform.FindChild("Tail2") as RectTransform;
        SetUP();
    }

    void SetUP()
    {

        // Login state is read only here, so the button shows the state at enable time and does not
        // follow later changes while enabled.
        if (!FB.IsLoggedIn)
        {
            inviteBtn.interactable = false;
            inviteBtn.image.color = disabledColor;
            tail1.transform.GetComponent<Image>().color = disabledColor;
            tail2.transform.GetComponent<Image>().color = disabledColor;
        }
        else
        {
            inviteBtn.interactable = true;
            inviteBtn.image.color = activeColor;
            tail1.transform.GetComponent<Image>().color = activeColor;
            tail2.transform.GetComponent<Image>().color = activeColor;
        }
    }

      
}
