/*
 * Fills a scrolling menu of category buttons from Reader.Instance.LevelDataList and then decides
 * which of them the player may open. Start collects the child buttons and calls
 * FillDataForAvailableCategories, which labels each row with its entry from the list, hides rows
 * that have no entry, and draws rows from index 7 onward as locked. It then schedules CheckButton
 * 0.3 seconds later. CheckButton reads the GameData lock flags and the key total and restyles rows
 * 7 to 11 as locked, open, or ready to unlock. The localized strings are shared fields, set in
 * OnEnable, and both passes read them.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CategoryScrollList : MonoBehaviour
{
	/// <summary>
	/// Button i is paired with entry i of Reader.Instance.LevelDataList. The field is null until
	/// Start runs, and FillDataForAvailableCategories returns early while it is null.
	/// </summary>
	private Button[] levelButtons;     // --> this will hold all the level buttons found under this object
	/// <summary>
	/// Applied to rows 7 and up by the fill pass, and by CheckButton while a row stays locked.
	/// unlockedColor is set only by CheckButton, when a lock flag is cleared.
	/// </summary>
	private Color lockedColor;
	private Color unlockedColor;

	/// <summary>
	/// needText and unlockMessage wrap the puzzle count for locked rows. For example, 12 puzzles
	/// gives needText + " 12 " + unlockMessage.
	/// </summary>
	string needText ;
	string unlockMessage ;

	/// <summary>
	/// Suffix for open rows, giving for example "12 " + puzzles.
	/// </summary>
	string puzzles ;
	/// <summary>
	/// Unity calls OnEnable before Start on the first enable, so all three strings are ready when
	/// Start fills the rows. On a later re-enable only the strings are refreshed; the button labels
	/// are not rewritten.
	/// </summary>
	void OnEnable(){
		UpdateText ();
	}
	/// <summary>
	/// Updates only the cached strings. Labels already on screen keep their old text until
	/// FillDataForAvailableCategories or CheckButton runs again.
	/// </summary>
	public void UpdateText()
	{
		needText = SmartLocalization.LanguageManager.Instance.GetTextValue( Constants.NEED_TEXT );
		unlockMessage = SmartLocalization.LanguageManager.Instance.GetTextValue( Constants.UNLOCK_TEXT );
	
		// This lookup uses a literal key, while the other two use Constants.
		puzzles = SmartLocalization.LanguageManager.Instance.GetTextValue( "Puzzles" );
	}


	void Start()
	{

		// By default GetComponentsInChildren skips children that are inactive at this moment. The
		// array is then fixed, so rows that the fill pass later hides stay in it.
		levelButtons = this.transform.GetComponentsInChildren<Button>(); 		// -->just get all the buttons added as children to the gameobject with this script attached

		// Color takes floats from 0 to 1, so these 0–255 channel values are divided by 255. For
		// example, 166/255 gives an alpha of about 0.65.
		lockedColor = new Color(152f/255f, 152f/255f, 152f/255f, 166f/255f);
		unlockedColor = new Color(1f,1f,1f,75f/255f);
		// Needs levelButtons and both colors assigned first. The strings it reads were already
		// loaded by OnEnable.
		FillDataForAvailableCategories();


		// Reads the same two strings UpdateText already loaded; puzzles is not read again here.
		needText = SmartLocalization.LanguageManager.Instance.GetTextValue( Constants.NEED_TEXT );
		unlockMessage = SmartLocalization.LanguageManager.Instance.GetTextValue( Constants.UNLOCK_TEXT );
	}

	//deactivate all but the avalable categories
	public void FillDataForAvailableCategories()
	{
		// The guard is true only before Start has collected the buttons.
		if(levelButtons==null)
			return;
		// All rows are switched on first, so a row hidden by an earlier fill comes back if the
		// list has grown since.
		for(int i=0;i<levelButtons.Length;i++)
		{
			levelButtons[i].transform.parent.gameObject.SetActive(true);
		}
		//Fill category data
		for(int i=0;i<levelButtons.Length;i++)
		{
			// Rows with no matching list entry go to the else branch and are hidden. For example,
			// with 10 buttons and 8 entries, rows 8 and 9 are hidden.
			if(i<Reader.Instance.LevelDataList.Count)
			{
				// Each button is expected to have children named Name, Details, Icon and KeyIcon,
				// and both Icon and KeyIcon to have a KeyCount child. The null checks cover only a
				// missing component on a child that was found.
				Text name = levelButtons[i].transform.FindChild("Name").transform.GetComponent<Text>();
				if(name != null){
					name.text = Reader.Instance.LevelDataList[i].category;
				}

				Text details = levelButtons[i].transform.FindChild("Details").transform.GetComponent<Text>();
				// Indices 0 to 6, the first seven rows, always get the open text. Every later row
				// gets the need-to-unlock text here, and CheckButton may replace it for rows 7 to
				// 11.
				if(i>6){
					if(details != null){
						details.text = needText+" "+Reader.Instance.LevelDataList[i].puzzleCount+" "+unlockMessage;
					}
				}else{
					if(details != null){
						details.text = ""+Reader.Instance.LevelDataList[i].puzzleCount+" "+puzzles;
					}
				}

				Image image = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
				// The locked tint and lock sprite go on, but interactable is not changed here.
				// Only CheckButton sets it, and only for rows 7 to 11.
				if(i>6){
					levelButtons[i].image.color = lockedColor;
					if(image != null){
						image.sprite = Resources.Load<Sprite>( "Textures/V1.1/CatIcons/lock" );
					}
				}else{
					if(image != null){
						// The sprite name comes from the entry's iconImg. Resources.Load returns
						// null when no asset is found at that path, which leaves the icon without
						// a sprite.
						image.sprite = Resources.Load<Sprite>( "Textures/V1.1/CatIcons/"+Reader.Instance.LevelDataList[i].iconImg );
						// Open rows hide the count under the icon. Locked rows keep it visible,
						// and CheckButton writes the required key total into it.
						Text keyCnt = image.transform.FindChild("KeyCount").transform.GetComponent<Text>();
						if(keyCnt != null){
							keyCnt.transform.gameObject.SetActive(false);
						}
					}
				}
				
				// Every row with data gets the count on KeyIcon. For rows 7 to 11, CheckButton
				// hides KeyIcon while the row is locked and shows it again once the row is open.
				Image keyImage = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();
				if(keyImage != null){
					Text keyCnt = keyImage.transform.FindChild("KeyCount").transform.GetComponent<Text>();
					// The key count shown is puzzleCount times KEYS_PER_LEVEL (1). For example, 12
					// puzzles shows 12.
					keyCnt.text = ""+Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL;
				}
			}else{
				// Rows are hidden through the button's parent, the same object the first loop
				// reactivates.
				levelButtons[i].transform.parent.gameObject.SetActive(false);
			}

		}
		// Runs after all labels are written, so the delayed CheckButton pass overwrites the fill's
		// locked defaults for rows 7 to 11.
		CheckLockUnlock ();
		
		//Set panel back to default position
		Vector3 pos = gameObject.transform.parent.GetComponent<ScrollRect> ().content.position;
		pos.y = -200f;
		gameObject.transform.parent.GetComponent<ScrollRect> ().content.position = pos;
	}

	//Check if anyone category is unlocked
	public void CheckLockUnlock()
	{
		// CheckButton runs once, 0.3 seconds later. Each call to this method schedules its own
		// run.
		Invoke("CheckButton", 0.3f);
	}
	/// <summary>
	/// Called only by name through Invoke. Renaming it breaks that string without a compile error.
	/// </summary>
	void CheckButton()
	{
		// Only buttons with a list entry are checked; the fill has hidden the others.
		for(int i=0;i<levelButtons.Length && i<Reader.Instance.LevelDataList.Count;i++)
		{
			// Only indices 7 to 11 have branches below, and each block also tests its own index,
			// so one block at most acts per row. Rows 12 and up keep the locked look from the fill
			// pass.
			if(i>6){
				//Level 8
				if(GameData.en8_lock && i==7 && GameData.totalKeys < (Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL)){
					levelButtons[i].interactable = false;
					levelButtons[i].image.color = lockedColor;
					Image image = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
					if(image != null){
						Text keyCnt = image.transform.FindChild("KeyCount").transform.GetComponent<Text>();
						keyCnt.text = ""+Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL;
					}
					Image keyImage = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();
					if(keyImage != null){
						keyImage.transform.gameObject.SetActive(false);
					}
					
					Text details = levelButtons[i].transform.FindChild("Details").transform.GetComponent<Text>();
					if(details != null){
						details.text = needText+" "+Reader.Instance.LevelDataList[i].puzzleCount+" "+unlockMessage;
					}
				}else if(!GameData.en8_lock && i==7){
					levelButtons[i].interactable = true;
					levelButtons[i].image.color = unlockedColor;
					Image image = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
					if(image != null){
						image.sprite = Resources.Load<Sprite>( "Textures/V1.1/CatIcons/"+Reader.Instance.LevelDataList[i].iconImg );
						Text keyCnt = image.transform.FindChild("KeyCount").transform.GetComponent<Text>();
						if(keyCnt != null){
							keyCnt.transform.gameObject.SetActive(false);
						}
					}
					Image keyImage = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();
					if(keyImage != null){
						keyImage.transform.gameObject.SetActive(true);
						Text keyCnt = keyImage.transform.FindChild("KeyCount").transform.GetComponent<Text>();
						keyCnt.text = ""+Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL;
					}
					
					Text details = levelButtons[i].transform.FindChild("Details").transform.GetComponent<Text>();
					if(details != null){
						details.text = ""+Reader.Instance.LevelDataList[i].puzzleCount+" "+puzzles;
					}
				}else if(GameData.en8_lock && i==7){
					if(GameData.totalKeys >= (Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL)){
						// The alert flag is saved per row, so the unlock alert appears once, not
						// on every pass. The key's number is the row index i, one below the level
						// number in the comment above.
						bool alert = PreviewLabs.PlayerPrefs.GetBool("alert7",false);
						if(!alert)
						{
							PreviewLabs.PlayerPrefs.SetBool("alert7", true);
							// Needs an active object tagged MainMenu, which receives
							// ShowUnlockAlert.
							GameObject.FindGameObjectWithTag("MainMenu").SendMessage("ShowUnlockAlert");
						}
						// The row keeps its locked look, and interactable is left as it was. The
						// lock flag is not cleared here, so the row returns to this branch on
						// every pass until other code clears en8_lock.
						levelButtons[i].image.color = lockedColor;
						Image image = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
						if(image != null){
							Text keyCnt = image.transform.FindChild("KeyCount").transform.GetComponent<Text>();
							keyCnt.text = ""+Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL;
						}
						Image keyImage = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();
						if(keyImage != null){
							keyImage.transform.gameObject.SetActive(false);
						}
						
						Text details = levelButtons[i].transform.FindChild("Details").transform.GetComponent<Text>();
						if(details != null){
							details.text = needText+" "+Reader.Instance.LevelDataList[i].puzzleCount+" "+unlockMessage;
						}
					}
				}
				
				//Level 9
				if(GameData.en9_lock && i==8 && GameData.totalKeys < (Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL)){
					levelButtons[i].interactable = false;
					levelButtons[i].image.color = lockedColor;
					Image image = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
					if(image != null){
						Text keyCnt = image.transform.FindChild("KeyCount").transform.GetComponent<Text>();
						keyCnt.text = ""+Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL;
					}
					Image keyImage = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();
					if(keyImage != null){
						keyImage.transform.gameObject.SetActive(false);
					}
					
					Text details = levelButtons[i].transform.FindChild("Details").transform.GetComponent<Text>();
					if(details != null){
						details.text = needText+" "+Reader.Instance.LevelDataList[i].puzzleCount+" "+unlockMessage;
					}
				}else if(!GameData.en9_lock && i==8){
					levelButtons[i].interactable = true;
					levelButtons[i].image.color = unlockedColor;
					Image image = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
					if(image != null){
						image.sprite = Resources.Load<Sprite>( "Textures/V1.1/CatIcons/"+Reader.Instance.LevelDataList[i].iconImg );
						Text keyCnt = image.transform.FindChild("KeyCount").transform.GetComponent<Text>();
						if(keyCnt != null){
							keyCnt.transform.gameObject.SetActive(false);
						}
					}
					Image keyImage = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();
					if(keyImage != null){
						Debug.Log("Setting Key icon");
						keyImage.transform.gameObject.SetActive(true);
						Text keyCnt = keyImage.transform.FindChild("KeyCount").transform.GetComponent<Text>();
						keyCnt.text = ""+Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL;
					}
					
					Text details = levelButtons[i].transform.FindChild("Details").transform.GetComponent<Text>();
					if(details != null){
						details.text = ""+Reader.Instance.LevelDataList[i].puzzleCount+" "+puzzles;
					}
				}else if(GameData.en9_lock && i==8){
					if(GameData.totalKeys >= (Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL)){
						bool alert2 = PreviewLabs.PlayerPrefs.GetBool("alert8",false);
						if(!alert2)
						{
							PreviewLabs.PlayerPrefs.SetBool("alert8", true);
							GameObject.FindGameObjectWithTag("MainMenu").SendMessage("ShowUnlockAlert");
						}
						levelButtons[i].image.color = lockedColor;
						Image image = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
						if(image != null){
							Text keyCnt = image.transform.FindChild("KeyCount").transform.GetComponent<Text>();
							keyCnt.text = ""+Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL;
						}
						Image keyImage = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();
						if(keyImage != null){
							keyImage.transform.gameObject.SetActive(false);
						}
						
						Text details = levelButtons[i].transform.FindChild("Details").transform.GetComponent<Text>();
						if(details != null){
							details.text = needText+" "+Reader.Instance.LevelDataList[i].puzzleCount+" "+unlockMessage;
						}
					}
				}

				//Level10
				if(GameData.en10_lock && i==9 && GameData.totalKeys < (Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL)){
					levelButtons[i].interactable = false;
					levelButtons[i].image.color = lockedColor;
					Image image = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
					if(image != null){
						Text keyCnt = image.transform.FindChild("KeyCount").transform.GetComponent<Text>();
						keyCnt.text = ""+Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL;
					}
					Image keyImage = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();
					if(keyImage != null){
						keyImage.transform.gameObject.SetActive(false);
					}
					
					Text details = levelButtons[i].transform.FindChild("Details").transform.GetComponent<Text>();
					if(details != null){
						details.text = needText+" "+Reader.Instance.LevelDataList[i].puzzleCount+" "+unlockMessage;
					}
				}else if(!GameData.en10_lock && i==9){
					levelButtons[i].interactable = true;
					levelButtons[i].image.color = unlockedColor;
					Image image = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
					if(image != null){
						image.sprite = Resources.Load<Sprite>( "Textures/V1.1/CatIcons/"+Reader.Instance.LevelDataList[i].iconImg );
						Text keyCnt = image.transform.FindChild("KeyCount").transform.GetComponent<Text>();
						if(keyCnt != null){
							keyCnt.transform.gameObject.SetActive(false);
						}
					}
					Image keyImage = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();
					if(keyImage != null){
						keyImage.transform.gameObject.SetActive(true);
						Text keyCnt = keyImage.transform.FindChild("KeyCount").transform.GetComponent<Text>();
						keyCnt.text = ""+Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL;
					}
					
					Text details = levelButtons[i].transform.FindChild("Details").transform.GetComponent<Text>();
					if(details != null){
						details.text = ""+Reader.Instance.LevelDataList[i].puzzleCount+" "+puzzles;
					}
				}else if(GameData.en10_lock && i==9){
					if(GameData.totalKeys >= (Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL)){
						bool alert = PreviewLabs.PlayerPrefs.GetBool("alert9",false);
						if(!alert)
						{
							PreviewLabs.PlayerPrefs.SetBool("alert9", true);
							GameObject.FindGameObjectWithTag("MainMenu").SendMessage("ShowUnlockAlert");
						}
						levelButtons[i].image.color = lockedColor;
						Image image = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
						if(image != null){
							Text keyCnt = image.transform.FindChild("KeyCount").transform.GetComponent<Text>();
							keyCnt.text = ""+Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL;
						}
						Image keyImage = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();
						if(keyImage != null){
							keyImage.transform.gameObject.SetActive(false);
						}
						
						Text details = levelButtons[i].transform.FindChild("Details").transform.GetComponent<Text>();
						if(details != null){
							details.text = needText+" "+Reader.Instance.LevelDataList[i].puzzleCount+" "+unlockMessage;
						}
					}
				}

				//Level11
				if(GameData.en11_lock && i==10 && GameData.totalKeys < (Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL)){
					levelButtons[i].interactable = false;
					levelButtons[i].image.color = lockedColor;
					Image image = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
					if(image != null){
						Text keyCnt = image.transform.FindChild("KeyCount").transform.GetComponent<Text>();
						keyCnt.text = ""+Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL;
					}
					Image keyImage = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();
					if(keyImage != null){
						keyImage.transform.gameObject.SetActive(false);
					}
					
					Text details = levelButtons[i].transform.FindChild("Details").transform.GetComponent<Text>();
					if(details != null){
						details.text = needText+" "+Reader.Instance.LevelDataList[i].puzzleCount+" "+unlockMessage;
					}
				}else if(!GameData.en11_lock && i==10){
					levelButtons[i].interactable = true;
					levelButtons[i].image.color = unlockedColor;
					Image image = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
					if(image != null){
						image.sprite = Resources.Load<Sprite>( "Textures/V1.1/CatIcons/"+Reader.Instance.LevelDataList[i].iconImg );
						Text keyCnt = image.transform.FindChild("KeyCount").transform.GetComponent<Text>();
						if(keyCnt != null){
							keyCnt.transform.gameObject.SetActive(false);
						}
					}
					Image keyImage = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();
					if(keyImage != null){
						keyImage.transform.gameObject.SetActive(true);
						Text keyCnt = keyImage.transform.FindChild("KeyCount").transform.GetComponent<Text>();
						keyCnt.text = ""+Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL;
					}
					
					Text details = levelButtons[i].transform.FindChild("Details").transform.GetComponent<Text>();
					if(details != null){
						details.text = ""+Reader.Instance.LevelDataList[i].puzzleCount+" "+puzzles;
					}
				}else if(GameData.en11_lock && i==10){
					if(GameData.totalKeys >= (Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL)){
						bool alert = PreviewLabs.PlayerPrefs.GetBool("alert10",false);
						if(!alert)
						{
							PreviewLabs.PlayerPrefs.SetBool("alert10", true);
							GameObject.FindGameObjectWithTag("MainMenu").SendMessage("ShowUnlockAlert");
						}
						levelButtons[i].image.color = lockedColor;
						Image image = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
						if(image != null){
							Text keyCnt = image.transform.FindChild("KeyCount").transform.GetComponent<Text>();
							keyCnt.text = ""+Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL;
						}
						Image keyImage = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();
						if(keyImage != null){
							keyImage.transform.gameObject.SetActive(false);
						}
						
						Text details = levelButtons[i].transform.FindChild("Details").transform.GetComponent<Text>();
						if(details != null){
							details.text = needText+" "+Reader.Instance.LevelDataList[i].puzzleCount+" "+unlockMessage;
						}
					}
				}

				//Level12
				if(GameData.en12_lock && i==11 && GameData.totalKeys < (Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL)){
					levelButtons[i].interactable = false;
					levelButtons[i].image.color = lockedColor;
					Image image = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
					if(image != null){
						Text keyCnt = image.transform.FindChild("KeyCount").transform.GetComponent<Text>();
						keyCnt.text = ""+Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL;
					}
					Image keyImage = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();
					if(keyImage != null){
						keyImage.transform.gameObject.SetActive(false);
					}
					
					Text details = levelButtons[i].transform.FindChild("Details").transform.GetComponent<Text>();
					if(details != null){
						details.text = needText+" "+Reader.Instance.LevelDataList[i].puzzleCount+" "+unlockMessage;
					}
				}else if(!GameData.en12_lock && i==11){
					levelButtons[i].interactable = true;
					levelButtons[i].image.color = unlockedColor;
					Image image = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
					if(image != null){
						image.sprite = Resources.Load<Sprite>( "Textures/V1.1/CatIcons/"+Reader.Instance.LevelDataList[i].iconImg );
						Text keyCnt = image.transform.FindChild("KeyCount").transform.GetComponent<Text>();
						if(keyCnt != null){
							keyCnt.transform.gameObject.SetActive(false);
						}
					}
					Image keyImage = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();
					if(keyImage != null){
						keyImage.transform.gameObject.SetActive(true);
						Text keyCnt = keyImage.transform.FindChild("KeyCount").transform.GetComponent<Text>();
						keyCnt.text = ""+Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL;
					}
					
					Text details = levelButtons[i].transform.FindChild("Details").transform.GetComponent<Text>();
					if(details != null){
						details.text = ""+Reader.Instance.LevelDataList[i].puzzleCount+" "+puzzles;
					}
				}else if(GameData.en12_lock && i==11){
					if(GameData.totalKeys >= (Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL)){
						bool alert = PreviewLabs.PlayerPrefs.GetBool("alert11",false);
						if(!alert)
						{
							PreviewLabs.PlayerPrefs.SetBool("alert11", true);
							GameObject.FindGameObjectWithTag("MainMenu").SendMessage("ShowUnlockAlert");
						}
						levelButtons[i].image.color = lockedColor;
						Image image = levelButtons[i].transform.FindChild("Icon").transform.GetComponent<Image>();
						if(image != null){
							Text keyCnt = image.transform.FindChild("KeyCount").transform.GetComponent<Text>();
							keyCnt.text = ""+Reader.Instance.LevelDataList[i].puzzleCount*Constants.KEYS_PER_LEVEL;
						}
						Image keyImage = levelButtons[i].transform.FindChild("KeyIcon").transform.GetComponent<Image>();
						if(keyImage != null){
							keyImage.transform.gameObject.SetActive(false);
						}
						
						Text details = levelButtons[i].transform.FindChild("Details").transform.GetComponent<Text>();
						if(details != null){
							details.text = needText+" "+Reader.Instance.LevelDataList[i].puzzleCount+" "+unlockMessage;
						}
					}
				}
			}

		}
	}
}
