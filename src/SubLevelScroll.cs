using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class SubLevelScroll : MonoBehaviour {

	public Button[] subLevelButtons;

	public SpriteRenderer earnedStar;
	public SpriteRenderer unearnedStar;

	void Start () {
	}

	void OnEnable()
	{
	}
	void OnDisable()
	{
	}

	public void FillDataForSublevels(List<SubLevel> subLevelData)
	{
		for(int i=0;i<subLevelButtons.Length;i++)
		{
			if(i < subLevelData.Count)
			{
			//Check for completed sub levels
			int subLevel = i+1;
			// Star count is stored per main category and 1-based sub-level, e.g. category 2,
			// button index 0 reads "2_1_star".
			string key = ((int)GameData.mainCategory)+"_"+subLevel+"_star";
			int starEarned = PreviewLabs.PlayerPrefs.GetInt(key,0);
			//earned star panel 
			Image[] stars = subLevelButtons[i].transform.FindChild("StarPanel").GetComponentsInChildren<Image>();
			if(stars!=null)
			{
				// The first starEarned images get the earned sprite; the rest get the unearned one,
				// so a star earned in an earlier fill does not stay.
				for(int s = 0; s< starEarned; s++)
				{
					stars[s].sprite = earnedStar.sprite;
				}
				for(int s = starEarned; s< stars.Length; s++)
				{
					stars[s].sprite = unearnedStar.sprite;
				}
			}

			//Set Background Image
			//Get Background Images From Resources
			Sprite bgImage = Resources.Load<Sprite>("Textures/SubCatBg/"+subLevelData[i].bgImg);
			// Keeps the button's current background when no sprite is found under that name.
			if(bgImage!= null)
			{
				subLevelButtons[i].image.sprite = bgImage;	
			}

			//Set SubLevel Icon
			//Get Icon Images From Resources
			Image iconImageHolder = subLevelButtons[i].transform.FindChild("IconImg").transform.GetComponent<Image>();
			if(iconImageHolder != null)
			{
				iconImageHolder.sprite = Resources.Load<Sprite>("Textures/SubCatIcons/"+subLevelData[i].iconImg);
			}

			//Set SubLevel Category Text
			Text txtCategory = subLevelButtons[i].transform.FindChild("Category").transform.GetComponent<Text>();
			if(txtCategory != null)
			{
				txtCategory.text = subLevelData[i].category.ToUpper();
			}
			}
			else
			{
				// Buttons beyond the data count are hidden; BackButtonPressed shows them again for
				// the next fill.
				subLevelButtons[i].transform.gameObject.SetActive(false);
			}
		}


		// Resets the content's y position to 0 after every fill.
		var temp_position = gameObject.transform.parent.GetComponent<ScrollRect>().content.position;
		temp_position.y = 0.0f;
		gameObject.transform.parent.GetComponent<ScrollRect>().content.position = temp_position;
	}

	public void BackButtonPressed() {
		for(int i=0;i<subLevelButtons.Length;i++)
		{
			subLevelButtons[i].transform.gameObject.SetActive(true);
		}
	}
}
