/*
 * Builds one list row per entry in Reader.Instance.QuestDataList and gives each row a localized
 * description, a progress slider, a percentage and a completion icon. Progress comes from counters
 * stored in PreviewLabs.PlayerPrefs. Start creates the rows first, then FillQuestCompletionData
 * walks the children in order, so a row's position decides which counter it shows.
 */
using UnityEngine;
using UnityEngine.UI ;
using SmartLocalization ;

public class QuestScrollList : MonoBehaviour {

	public GameObject itemPrefab ;
	public SpriteRenderer completionImage ;

	void OnEnable(){
	}
	// Use this for initialization
	void Start () {
		for(int i = 1; i <= Reader.Instance.QuestDataList.Count ; i++) {
			GameObject itemObj = Instantiate(itemPrefab)as GameObject; 

			itemObj.name = "Quest"+i ;
			RectTransform itemTrans = itemObj.GetComponent<RectTransform>() ;

			itemObj.transform.SetParent(this.gameObject.transform,false);
			itemTrans.localScale = new Vector3(1,1,1);

		}
		FillQuestCompletionData ();
		// Resets content position
		Vector3 currentPos = this.gameObject.transform.parent.GetComponent<ScrollRect>().content.position ;
		currentPos.y = 0 ;
		this.gameObject.transform.parent.GetComponent<ScrollRect>().content.position = currentPos;
	}
	public void  FillQuestCompletionData(){
		int i = 1 ;
		int keyLevels = PreviewLabs.PlayerPrefs.GetInt(Constants.KEY_LEVEL,0) ; 
		int time145Levels = PreviewLabs.PlayerPrefs.GetInt(Constants.TIME_145_LEVEL,0) ;
		int time130Levels = PreviewLabs.PlayerPrefs.GetInt(Constants.TIME_130_LEVEL,0) ;
		int time115Levels = PreviewLabs.PlayerPrefs.GetInt(Constants.TIME_115_LEVEL,0) ;

		int ccTime300 = PreviewLabs.PlayerPrefs.GetInt(Constants.CC_TIME_300,0) ;
		int ccTime245 = PreviewLabs.PlayerPrefs.GetInt(Constants.CC_TIME_245,0) ;
		float val = 0 ;

		// Every child counts as a row, including any placed there before Start, and each needs
		// QuestDetail, Slider, Value and Icon children.
		foreach (Transform child in transform) {
			Text textField = child.FindChild("QuestDetail").transform.GetComponent<Text>();
			if(textField!=null){
				string key  = "Q"+i ; 
				textField.text  = LanguageManager.Instance.GetTextValue (key);

			}
			// Each row's fraction is its counter divided by a target: time115Levels 7 gives 7/10 =
			// 0.7 for row 1. Rows past 9 fall to default and keep the previous row's value.
			switch(i){ 
			case 1:
				val  =  ((float)time115Levels/10) ;
				break ;
			case 2:
				val  =  ((float)time130Levels/10) ;
				break ;
			case 3:
				val =   ((float)time145Levels/10) ;
				break ;
			case 4: 
				val =   ((float)ccTime245/5) ;
				break ;
			case 5:
				val =   ((float)ccTime300/5) ;
				break ;
			case 6:
				val  =  ((float)keyLevels/10) ;
				break ;
			case 7:
				val  =  ((float)keyLevels/15) ;
				break ;

			case 8:
				val =   ((float)keyLevels/20) ;

				break ;
			case 9: 
				val  =  ((float)keyLevels/25) ;

				break ;
			default:
				break ;
				
			}
			Slider slider = child.FindChild("Slider").transform.GetComponent<Slider>() ;
			if(slider!=null){
				slider.value = val ;

			}
			Text valText = child.FindChild("Value").transform.GetComponent<Text>();
			if(valText!=null){
				// Rounding happens before the cap: keyLevels 30 on row 7 gives 30/15 = 2.0, then
				// 200, shown as 100% with the completion sprite, while the slider still receives
				// the uncapped 2.0.
				float percent = Mathf.RoundToInt(val*100);

				if(percent>=100)
				{
					percent  = 100 ;
					Image greenTik = child.FindChild("Icon").transform.GetComponent<Image>();
					if(greenTik!=null){

						greenTik.sprite = completionImage.sprite ;
					}

				}
				valText.text = percent+"%" ;

			}
			i++ ;
			
		}

	}
}
