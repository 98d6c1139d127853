/*
 * Sets the label to the localized KIDS_MODE text on every enable, or whenever UpdateText is
 * called.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;

public class KidsPanel : MonoBehaviour {
    public Text kidsText;

    void OnEnable()
    {
        UpdateText();
    }

    public void UpdateText()
    {
        kidsText.text = LanguageManager.Instance.GetTextValue(Constants.KIDS_MODE);
    }
}
