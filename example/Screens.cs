/*
 * Builds each screen's object tree with the child names and components the scripts look up, wires
 * the scripts' public fields, and only then activates the tree. Child is the builder all the
 * others use. It creates a root inactive, so the stub holds back each MonoBehaviour's Awake and
 * OnEnable until Show, or a direct SetActive, activates the root with everything in place.
 * ScrollList puts the script on a Content object under a ScrollView. Buttons adds an Image-backed
 * Button with named Image children. Wait advances the stub's clock in 0.1 s frames.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each screen as a scene would: objects named as the scripts look them up, the scripts'
/// fields wired, built inactive and then activated.
/// </summary>
public static class Screens
{
	// A named child with its components (a new root, inactive, when parent is null); each public
	// Text field of T gets a child of its own, named after the field.
	public static T Child<T>(GameObject parent, string name, params Type[] more) where T : Component
	{
		GameObject go = new GameObject(name);
		// A new root stays inactive so that AddComponent below runs no Awake or OnEnable before
		// the caller wires the fields; under an already active parent, scripts enable as soon as
		// they are added.
		if (parent == null)
			go.SetActive(false);
		else
			go.transform.SetParent(parent.transform, false);
		foreach (Type type in more)
			go.AddComponent(type);
		// Reuses a component of type T when the object already has one, so Child<RectTransform>
		// returns the RectTransform every stub object starts with instead of adding a second.
		T component = go.GetComponent<T>() ?? (T)go.AddComponent(typeof(T));
		// The recursion ends because Text itself has no Text fields.
		foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(Text)))
			field.SetValue(component, Child<Text>(go, field.Name));
		return component;
	}

	static T ScrollList<T>(GameObject parent) where T : Component
	{
		ScrollRect scroll = Child<ScrollRect>(parent, "ScrollView");
		// The script sits on Content under ScrollView, so its transform.parent is the ScrollView
		// object.
		T list = Child<T>(scroll.gameObject, "Content");
		scroll.content = (RectTransform)list.transform;
		return list;
	}

	static T Show<T>(T component) where T : Component
	{
		Transform root = component.transform;
		while (root.parent != null)
			root = root.parent;
		// SetActive on the root runs Change over the whole tree, so each script whose object
		// becomes active gets Awake (the first time only) and OnEnable now, after its fields were
		// wired.
		root.gameObject.SetActive(true);
		return component;
	}

	static Button Buttons(GameObject parent, string name, params string[] children)
	{
		// Image is added before Button so that Button.image finds it; each name in children
		// becomes an Image child.
		Button button = Child<Button>(parent, name, typeof(Image));
		foreach (string child in children)
			Child<Image>(button.gameObject, child);
		return button;
	}

	/// <summary>The main menu (tagged MainMenu) with its category slots and the unlock alert.</summary>
	public static CategoryScrollList Categories(int slots)
	{
		MainMenu menu = Child<MainMenu>(null, "MainMenu");
		// Tagged before activation, so a FindWithTag in the scripts' Awake or OnEnable can already
		// find the menu.
		menu.gameObject.tag = "MainMenu";
		UnlockAlert alert = Child<UnlockAlert>(menu.gameObject, "UnlockAlert", typeof(Animator));
		// Deactivated on its own while the root is still inactive, so it stays hidden when the
		// menu is activated.
		alert.gameObject.SetActive(false);
		menu.unlockAlert = alert.gameObject;
		CategoryScrollList list = ScrollList<CategoryScrollList>(menu.gameObject);
		for (int i = 0; i < slots; i++) {
			Button button = Buttons(Child<RectTransform>(list.gameObject, "Slot" + (i + 1)).gameObject, "Button", "Icon", "KeyIcon");
			Child<Text>(button.gameObject, "Name");
			Child<Text>(button.gameObject, "Details");
			// Icon and KeyIcon each get a KeyCount Text; Program reads the one under KeyIcon.
			Child<Text>(button.transform.FindChild("Icon").gameObject, "KeyCount");
			Child<Text>(button.transform.FindChild("KeyIcon").gameObject, "KeyCount");
		}
		menu.gameObject.SetActive(true);
		return list;
	}

	public static SubCatScrollList Puzzles(int rows)
	{
		SubCatScrollList list = ScrollList<SubCatScrollList>(Child<RectTransform>(null, "Puzzles").gameObject);
		for (int i = 0; i < rows; i++) {
			Button button = Buttons(Child<RectTransform>(list.gameObject, "Row" + (i + 1)).gameObject, "Button", "Icon", "KeyIcon");
			Child<Text>(button.gameObject, "Name");
		}
		return Show(list);
	}

	public static SubLevelScroll SubLevels(int buttons)
	{
		SubLevelScroll list = ScrollList<SubLevelScroll>(Child<RectTransform>(null, "SubLevels").gameObject);
		list.earnedStar = Child<SpriteRenderer>(list.gameObject, "EarnedStar");
		list.earnedStar.sprite = new Sprite { name = "star_earned" };
		list.unearnedStar = Child<SpriteRenderer>(list.gameObject, "UnearnedStar");
		list.unearnedStar.sprite = new Sprite { name = "star_empty" };
		list.subLevelButtons = new Button[buttons];
		for (int i = 0; i < buttons; i++) {
			list.subLevelButtons[i] = Buttons(list.gameObject, "SubLevel" + (i + 1), "IconImg");
			list.subLevelButtons[i].image.sprite = new Sprite { name = "bg_default" };
			Child<Text>(list.subLevelButtons[i].gameObject, "Category");
			GameObject stars = Child<RectTransform>(list.subLevelButtons[i].gameObject, "StarPanel").gameObject;
			for (int s = 1; s <= 5; s++)
				Child<Image>(stars, "Star" + s).sprite = new Sprite { name = "star_empty" };
		}
		return Show(list);
	}

	public static QuestScrollList Quests()
	{
		RectTransform item = Child<RectTransform>(null, "QuestItem");
		Child<Text>(item.gameObject, "QuestDetail");
		Child<Slider>(item.gameObject, "Slider");
		Child<Text>(item.gameObject, "Value");
		Child<Image>(item.gameObject, "Icon").sprite = new Sprite { name = "quest_open" };
		// Activated on its own, so copies made from it by Instantiate start active.
		item.gameObject.SetActive(true);
		QuestScrollList list = ScrollList<QuestScrollList>(Child<RectTransform>(null, "Quests").gameObject);
		list.itemPrefab = item.gameObject;
		// Placed on the ScrollView, the parent of the list's Content object.
		list.completionImage = Child<SpriteRenderer>(list.transform.parent.gameObject, "Completion");
		list.completionImage.sprite = new Sprite { name = "quest_done" };
		return Show(list);
	}

	public static QuestScroll QuestCompletion(int quests)
	{
		QuestScroll list = ScrollList<QuestScroll>(Child<RectTransform>(null, "QuestCompletion").gameObject);
		list.quests = new RectTransform[quests];
		for (int i = 0; i < quests; i++) {
			list.quests[i] = Child<RectTransform>(list.gameObject, "Quest" + (i + 1));
			Child<Text>(list.quests[i].gameObject, "QuestText");
			Child<Slider>(list.quests[i].gameObject, "Slider");
		}
		return Show(list);
	}

	/// <summary>A screen whose only wiring is its Text fields, such as KidsPanel or PuzzlePanel.</summary>
	public static T Panel<T>(params Type[] more) where T : Component
	{
		return Show(Child<T>(null, typeof(T).Name, more));
	}

	/// <summary>A sliding panel with its animator and two buttons.</summary>
	public static T SlidePanel<T>() where T : Component
	{
		T panel = Child<T>(null, typeof(T).Name, typeof(Animator));
		Buttons(panel.gameObject, "Button1");
		Buttons(panel.gameObject, "Button2");
		return Show(panel);
	}

	public static KeyPanel Keys()
	{
		KeyPanel panel = Child<KeyPanel>(null, "KeyPanel");
		panel.inviteBtn = Buttons(panel.gameObject, "Invite", "Tail1", "Tail2");
		return Show(panel);
	}

	public static PausePanel Pause()
	{
		PausePanel panel = Child<PausePanel>(null, "PausePanel");
		panel.inviteBtn = Buttons(panel.gameObject, "Invite", "Tail");
		return Show(panel);
	}

	public static ResultPanel Result()
	{
		ResultPanel panel = Child<ResultPanel>(null, "ResultPanel");
		panel.inviteBtn = Buttons(panel.gameObject, "Invite", "Tail");
		panel.shareButton = Buttons(panel.gameObject, "Share", "Tail");
		return Show(panel);
	}

	/// <summary>The quit alert under the Hud-tagged object.</summary>
	public static QuitAlert Quit()
	{
		Hud hud = Child<Hud>(null, "Hud");
		hud.gameObject.tag = "Hud";
		QuitAlert alert = Child<QuitAlert>(hud.gameObject, "QuitAlert", typeof(Animator));
		hud.quitAlert = alert.gameObject;
		return Show(alert);
	}

	/// <summary>The rate dialog under the Win-tagged object.</summary>
	public static RateDialogHandler Rate()
	{
		Win win = Child<Win>(null, "Win");
		win.gameObject.tag = "Win";
		RateDialogHandler dialog = Child<RateDialogHandler>(win.gameObject, "RateDialog", typeof(Animator));
		win.rateDialog = dialog.gameObject;
		return Show(dialog);
	}

	public static SoundManager Sounds()
	{
		// AudioSource goes on the same object, where the audio shortcut looks for it; the clips
		// are named so the printed playing list can tell them apart.
		SoundManager sounds = Child<SoundManager>(null, "SoundManager", typeof(AudioSource));
		sounds.buttonSound = new AudioClip { name = "button" };
		sounds.packSound = new AudioClip { name = "pack" };
		sounds.wordSelectionSound = new AudioClip { name = "select" };
		sounds.correctSound = new AudioClip { name = "correct" };
		sounds.levelWonSound = new AudioClip { name = "won" };
		return Show(sounds);
	}

	public static Rotate Spinner(float startY)
	{
		Rotate spinner = Child<Rotate>(null, "Spinner");
		spinner.transform.eulerAngles = new Vector3(0, startY, 0);
		return Show(spinner);
	}

	/// <summary>A grid 300 wide whose item prefab is 50 by 80.</summary>
	public static ScrollableList Grid()
	{
		RectTransform item = Child<RectTransform>(null, "GridItem");
		// offsetMin stays at (0, 0), so the prefab's rect is 50 wide and 80 high.
		item.offsetMax = new Vector2(50, 80);
		item.gameObject.SetActive(true);
		// The grid script is the Content; its offsets from −150 to 150 and from −100 to 100 make
		// it 300 by 200.
		ScrollableList grid = ScrollList<ScrollableList>(Child<RectTransform>(null, "GridScreen").gameObject);
		((RectTransform)grid.transform).offsetMin = new Vector2(-150, -100);
		((RectTransform)grid.transform).offsetMax = new Vector2(150, 100);
		grid.itemPrefab = item.gameObject;
		return Show(grid);
	}

	/// <summary>Runs frames of a tenth of a second until the given time has passed.</summary>
	public static void Wait(float seconds)
	{
		// Each pass runs one 0.1 s frame. After three steps the 0.1f values sum to exactly 0.3f,
		// so Wait(0.3f) runs three frames and Wait(0.1f) runs one.
		for (float t = 0; t < seconds; t += 0.1f)
			Time.RunFrame(0.1f);
	}
}
