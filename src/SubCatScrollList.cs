/*
 * Fills a scroll list of sub-category buttons for the category GameData.mainCategoryIndex, which
 * is one-based. OnEnable loads the category's icon sprite, and Start caches the child buttons
 * once. Start then calls FillDataForAvailablePuzzles, which names and tints the first buttons and
 * hides the parents of the rest.
 */
using UnityEngine;
using UnityEngine.UI ;

public class SubCatScrollList : MonoBehaviour {
	Button[] levelButtons;
	Sprite iconSprite ;

	void OnEnable () {
		iconSprite  =  Resources.Load<Sprite>("Textures/V1.1/CatIcons/"+Reader.Instance.LevelDataList[GameData.mainCategoryIndex - 1].iconImg) ;
	}
	// Use this for initialization
	void Start () {
		// The buttons are cached only once, while their parents are still active, so later calls
		// can show parents that an earlier call hid.
		levelButtons = transform.GetComponentsInChildren<Button> ();
		FillDataForAvailablePuzzles ();
	}
	public void FillDataForAvailablePuzzles() {
		Color keyActiveColor  = new Color(0.9411765f,0.6431373f,0.26666668f) ;
		Color keyDisableColor  = new Color(0.84705883f,0.84705883f,0.84705883f) ;

		if(levelButtons == null) return ; 
		for (int i = 0; i < levelButtons.Length; i++) {
			levelButtons[i].transform.parent.gameObject.SetActive(true);
		}

		for (int i = 0; i < levelButtons.Length; i++) {
			// A category with 4 names and 6 buttons fills buttons 0 to 3 and hides the parents of
			// buttons 4 and 5.
			if( i < Reader.Instance.SubLevelDetails[GameData.mainCategoryIndex - 1].Length)
			{
				//  SETTING LEVEL NAME
				Text textField = levelButtons[i].transform.FindChild("Name").transform.GetComponent<Text>();

				if(textField!=null){
					textField.text  = Reader.Instance.SubLevelDetails[GameData.mainCategoryIndex - 1][i] ; 
				}
				// SETTING LEVEL ICON  
				Image iconImage = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
				if(iconImage!=null){
					iconImage.sprite  = iconSprite ; 
				}

				// SETTING KEY  
				bool isKeyAvailable  = PreviewLabs.PlayerPrefs.GetBool(KeyNameForLevel(i+1),false) ; 
				Image keyIcon = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();

				if(isKeyAvailable){
					if(keyIcon!=null){
						keyIcon.color = keyActiveColor ;
					}
				}
				else
				{
					if(keyIcon!=null){
						keyIcon.color = keyDisableColor ;
					}
				}
			}
			else
			{
				levelButtons[i].transform.parent.gameObject.SetActive(false) ;
			}
		}
		// Resets content position
		Vector3 currentPos = this.gameObject.transform.parent.GetComponent<ScrollRect>().content.position ;
		currentPos.y = -200 ;
		this.gameObject.transform.parent.GetComponent<ScrollRect>().content.position = currentPos;
	}
	private string KeyNameForLevel(int index){
		return "en_"+GameData.mainCategoryIndex+"_"+index+"_key" ;
	}
}
