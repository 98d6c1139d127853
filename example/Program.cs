/*
 * Each numbered section follows the same order: set the state first, because Screens activates a
 * screen as it builds it and that runs Awake and OnEnable at once; then Screens.Wait, so Start and
 * Update run; then direct handler calls; then printing through the helpers above Main. Those
 * helpers read Texts, Images and Buttons, and also stub-only records such as Animator triggers and
 * AudioSource clips. Nothing is reset between sections, so PlayerPrefs keys, GameData flags,
 * static event handlers and objects built earlier are still there for later sections.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part: sets the state a player would have reached, builds the screens, runs their
/// frames, clicks and animation events, and prints what the scripts then show.
/// </summary>
public static class Program
{
	static void Title(string title) { Console.WriteLine(); Console.WriteLine("== " + title); }
	/// <summary>
	/// Prints through the value's ToString, so stub Colors read as RGBA(1.000, 1.000, 1.000, 1.000)
	/// and Vector2 values as (50.0, 80.0).
	/// </summary>
	static void Line(string label, object value) { Console.WriteLine("  " + label + ": " + value); }
	static string SpriteName(Image image) { return image.sprite == null ? "none" : image.sprite.name; }
	/// <summary>
	/// Looks only at direct children by exact name, inactive ones included; a missing child gives
	/// null, and the caller's next member access throws.
	/// </summary>
	static Transform Find(Component c, string child) { return c.transform.FindChild(child); }
	/// <summary>
	/// A white, enabled button prints as clickable RGBA(1.000, 1.000, 1.000, 1.000); the colour is
	/// taken from the Image on the button's own object.
	/// </summary>
	static string Look(Button b) { return (b.interactable ? "clickable " : "inert ") + b.image.color; }

	// Every public Text field of a script, as it reads now.
	static void Texts(Component script)
	{
		// Finds the fields by reflection on the runtime type; Screens.Child gives each such field
		// its own Text child, so for screens built there the cast value is set.
		foreach (var field in script.GetType().GetFields().Where(f => f.FieldType == typeof(Text)))
			Line(script.GetType().Name + "." + field.Name, ((Text)field.GetValue(script)).text);
	}

	static void Slot(Transform slot)
	{
		// GetComponentsInChildren skips inactive objects, so a slot that is itself inactive, or
		// whose button is inactive, has no Button here and prints as hidden.
		Button b = slot.GetComponentsInChildren<Button>().FirstOrDefault();
		if (b == null) {
			Line(slot.gameObject.name, "hidden");
		} else {
			Transform keyIcon = Find(b, "KeyIcon");
			Line(slot.gameObject.name, Find(b, "Name").GetComponent<Text>().text + " | " + Find(b, "Details").GetComponent<Text>().text
				+ " | icon " + SpriteName(Find(b, "Icon").GetComponent<Image>()) + " | " + Look(b)
				+ " | key icon " + (keyIcon.gameObject.activeSelf ? "shown " + Find(keyIcon, "KeyCount").GetComponent<Text>().text : "hidden"));
		}
	}

	static void Invite(string screen, Button invite)
	{
		// Skip(1) drops the button's own Image, which comes first because the search starts at the
		// button's object; only active tails are listed, so a hidden tail simply drops out of the
		// line.
		Line(screen, Look(invite) + ", tails " + string.Join(" ", invite.GetComponentsInChildren<Image>().Skip(1).Select(i => i.color)));
	}

	public static void Main()
	{
		Title("1. Category list (8 unlocked by its flag, 10 keys: enough for 9, not for 10)");
		GameData.totalKeys = 10;
		GameData.en8_lock = false;
		CategoryScrollList categories = Screens.Categories(15);
		// One frame: the loop in Wait stops once t reaches 0.1f, so each new script gets its Start
		// and one Update before the slot is printed.
		Screens.Wait(0.1f);
		Console.WriteLine("  before the lock check:");
		Slot(Find(categories, "Slot8"));
		// Four more frames, since the float steps of 0.1f land exactly on 0.4f; Invoke calls that
		// fall due run inside these frames, after Update.
		Screens.Wait(0.4f);
		Console.WriteLine("  0.3 s later:");
		foreach (Transform slot in categories.transform)
			Slot(slot);
		// Screens never sets position, so any value other than (0.0, 0.0, 0.0) comes from the list
		// script.
		Line("scroll content y", categories.transform.position.y);

		Title("2. Unlock alert");
		UnlockAlert alert = GameObject.FindWithTag("MainMenu").GetComponent<MainMenu>().unlockAlert.GetComponent<UnlockAlert>();
		Line("shown", alert.gameObject.activeSelf);
		Texts(alert);
		alert.StayAlert();
		// The stub Animator keeps every SetTrigger name in call order and never clears them, so
		// this list holds all triggers set on the alert so far.
		Line("animator triggers", string.Join(", ", alert.GetComponent<Animator>().triggers));
		alert.AlertHide();
		Line("after AlertHide, shown", alert.gameObject.activeSelf);
		categories.CheckLockUnlock();
		Screens.Wait(0.4f);
		Line("after another lock check, shown", alert.gameObject.activeSelf);

		Title("3. Puzzle list of category 2 (keys earned in puzzles 1 and 3)");
		GameData.mainCategoryIndex = 2;
		PreviewLabs.PlayerPrefs.SetBool("en_2_1_key", true);
		PreviewLabs.PlayerPrefs.SetBool("en_2_3_key", true);
		SubCatScrollList puzzles = Screens.Puzzles(7);
		Screens.Wait(0.1f);
		foreach (Transform row in puzzles.transform) {
			Button b = row.GetComponentsInChildren<Button>().FirstOrDefault();
			Line(row.gameObject.name, b == null ? "hidden" : Find(b, "Name").GetComponent<Text>().text + " | icon "
				+ SpriteName(Find(b, "Icon").GetComponent<Image>()) + " | key " + Find(b, "KeyIcon").GetComponent<Image>().color);
		}

		Title("4. Sub-level list of the first 5 categories (3 and 5 stars earned in main category 2)");
		GameData.mainCategory = 2;
		PreviewLabs.PlayerPrefs.SetInt("2_1_star", 3);
		PreviewLabs.PlayerPrefs.SetInt("2_2_star", 5);
		SubLevelScroll subLevels = Screens.SubLevels(7);
		// Reader.Instance is built once by Reader's static constructor; GetRange(0, 5) needs at
		// least five categories in the categories file and throws ArgumentException otherwise.
		subLevels.FillDataForSublevels(Reader.Instance.LevelDataList.GetRange(0, 5));
		foreach (Button b in subLevels.subLevelButtons)
			Line(b.gameObject.name, !b.gameObject.activeSelf ? "hidden" : Find(b, "Category").GetComponent<Text>().text
				+ " | background " + SpriteName(b.image) + " | icon " + SpriteName(Find(b, "IconImg").GetComponent<Image>())
				+ " | stars " + string.Join(" ", Find(b, "StarPanel").GetComponentsInChildren<Image>().Select(SpriteName)));
		subLevels.BackButtonPressed();
		Line("after Back, buttons shown", subLevels.subLevelButtons.Count(b => b.gameObject.activeSelf));

		Title("5. Quest list");
		PreviewLabs.PlayerPrefs.SetInt("115L", 4);
		PreviewLabs.PlayerPrefs.SetInt("130L", 10);
		PreviewLabs.PlayerPrefs.SetInt("145L", 12);
		PreviewLabs.PlayerPrefs.SetInt("245CC", 2);
		PreviewLabs.PlayerPrefs.SetInt("300CC", 5);
		PreviewLabs.PlayerPrefs.SetInt("keyLevels", 16);
		QuestScrollList quests = Screens.Quests();
		Screens.Wait(0.1f);
		foreach (Transform row in quests.transform)
			Line(row.gameObject.name, Find(row, "QuestDetail").GetComponent<Text>().text + " | slider " + Find(row, "Slider").GetComponent<Slider>().value
				+ " | " + Find(row, "Value").GetComponent<Text>().text + " | icon " + SpriteName(Find(row, "Icon").GetComponent<Image>()));

		Title("6. Quest completion (12 five-star puzzles)");
		PreviewLabs.PlayerPrefs.SetInt("5SL", 12);
		QuestScroll completion = Screens.QuestCompletion(9);
		completion.FillQuestCompletionData(Reader.Instance.QuestDataList);
		foreach (RectTransform row in completion.quests)
			Line(row.gameObject.name, Find(row, "QuestText").GetComponent<Text>().text + " | slider " + Find(row, "Slider").GetComponent<Slider>().value);

		Title("7. Word check");
		foreach (string word in new[] { "PLANET", "CASTLE", "planet", "TABLE" })
			Line(word, LevelData.Instance.CheckWord(word));

		Title("8. Localized texts");
		Texts(Screens.Panel<KidsPanel>());
		Texts(Screens.SlidePanel<SidePanelHandler>());
		PuzzlePanel puzzlePanel = Screens.Panel<PuzzlePanel>();
		puzzlePanel.UpdateText();
		Texts(puzzlePanel);
		PausePanel pause = Screens.Pause();
		pause.UpdateText();
		Texts(pause);
		ResultPanel result = Screens.Result();
		result.UpdateText();
		Texts(result);
		QuitAlert quit = Screens.Quit();
		Screens.Wait(0.1f);
		Texts(quit);

		Title("9. Facebook invite buttons (logged in for the key panel, then logged out)");
		FB.IsLoggedIn = true;
		Invite("KeyPanel invite", Screens.Keys().inviteBtn);
		FB.IsLoggedIn = false;
		// Rebuilt while logged out, so their Awake and OnEnable see the logged-out state.
		pause = Screens.Pause();
		result = Screens.Result();
		Invite("PausePanel invite", pause.inviteBtn);
		Invite("ResultPanel invite", result.inviteBtn);
		Invite("ResultPanel share", result.shareButton);
		FB.IsLoggedIn = true;
		pause.SetUpInviteButton();
		result.SetUpInviteButton();
		// Three frames. The new Pause and Result panels have had no frame yet, so their Start runs
		// here with the flag already true, together with any Invoke due within 0.3 s.
		Screens.Wait(0.3f);
		Invite("PausePanel invite after logging in and its delay", pause.inviteBtn);
		Invite("ResultPanel invite after logging in and its delay", result.inviteBtn);

		Title("10. Panel slides");
		// These handlers stay on the static events for the rest of Main, so any later raise of
		// them also prints an event line.
		PanelHandler.PanelPresented += () => Line("event", "PanelPresented");
		PanelHandler.PanelDisabled += () => Line("event", "PanelDisabled");
		SidePanelHandler.SidePanelPresented += () => Line("event", "SidePanelPresented");
		SidePanelHandler.SidePanelDisabled += () => Line("event", "SidePanelDisabled");
		PanelHandler panel = Screens.SlidePanel<PanelHandler>();
		panel.PanelStartedMoveOut();
		Line("PanelHandler buttons after move-out", string.Join(" ", panel.GetComponentsInChildren<Button>().Select(Look)));
		panel.PanelSlidedIn();
		Line("PanelHandler triggers", string.Join(", ", panel.GetComponent<Animator>().triggers));
		Line("PanelHandler buttons after slide-in", string.Join(" ", panel.GetComponentsInChildren<Button>().Select(Look)));
		panel.PanelSlidedOut();
		SidePanelHandler side = Screens.SlidePanel<SidePanelHandler>();
		side.GetComponent<Animator>().SetInteger("SideMenu", 2);
		side.SidePanelStartedMoveOut();
		Line("SidePanelHandler buttons after move-out", string.Join(" ", side.GetComponentsInChildren<Button>().Select(Look)));
		side.SidePanelSlidedIn();
		Line("SidePanelHandler SideMenu", side.GetComponent<Animator>().GetInteger("SideMenu"));
		Line("SidePanelHandler buttons after slide-in", string.Join(" ", side.GetComponentsInChildren<Button>().Select(Look)));
		side.SidePanelSlidedOut();
		SubCatPanel subCat = Screens.SlidePanel<SubCatPanel>();
		subCat.DeactivateButton();
		Line("SubCatPanel buttons after DeactivateButton", string.Join(" ", subCat.GetComponentsInChildren<Button>().Select(Look)));
		subCat.ActivateButtons();
		Line("SubCatPanel buttons after ActivateButtons", string.Join(" ", subCat.GetComponentsInChildren<Button>().Select(Look)));

		Title("11. Quit alert");
		quit.StayAlert();
		Line("animator triggers", string.Join(", ", quit.GetComponent<Animator>().triggers));
		quit.AlertHide();
		Line("after AlertHide, shown", quit.gameObject.activeSelf);

		Title("12. Rate dialog");
		RateDialogHandler rate = Screens.Rate();
		Screens.Wait(0.1f);
		Texts(rate);
		rate.PopedUp();
		// Each delegate is bound to one of this dialog's methods, so choice.Method.Name prints as
		// RateMeClicked, RemindMeClicked or CancelClicked.
		foreach (Action choice in new Action[] { rate.RateMeClicked, rate.RemindMeClicked, rate.CancelClicked }) {
			// Reactivated before each choice, so each one starts from a shown dialog even if the
			// previous choice hid it.
			rate.gameObject.SetActive(true);
			choice();
			// userChoice is set only by the UniRate stub's receiver methods, so it shows which
			// message last reached UniRate.
			Line(choice.Method.Name, "UniRate told " + UniRate.Instance.userChoice + ", dialog shown " + rate.gameObject.activeSelf);
		}
		Line("animator triggers", string.Join(", ", rate.GetComponent<Animator>().triggers));

		Title("13. Sounds");
		SoundManager sounds = Screens.Sounds();
		Screens.Wait(0.1f);
		sounds.PlayButtonClickSound();
		sounds.PlayPacksClick();
		sounds.PlayWordSelectionSound();
		sounds.PlayCorrectWordSound();
		Line("playing", string.Join(" ", sounds.audio.playing.Select(c => c.name)));
		sounds.PlayLevelWonSound();
		Line("after level won, playing", string.Join(" ", sounds.audio.playing.Select(c => c.name)));
		GameData.isMusicON = false;
		sounds.PlayButtonClickSound();
		sounds.PlayLevelWonSound();
		Line("music off, after button and level won, playing", string.Join(" ", sounds.audio.playing.Select(c => c.name)));
		// Building a second one activates it and runs its Awake; the null test relies on the stub
		// treating a destroyed component as null.
		SoundManager second = Screens.Sounds();
		Line("a second SoundManager is destroyed", second == null);
		Line("Instance is the first", SoundManager.Instance == sounds);

		Title("14. Spinner (started at 30 degrees)");
		Rotate spinner = Screens.Spinner(30);
		Screens.Wait(1f);
		Line("Y after 1 s", spinner.transform.eulerAngles.y);

		Title("15. Grid menu (8 items, 3 columns, 300 wide, 50x80 prefab)");
		ScrollableList grid = Screens.Grid();
		Screens.Wait(0.1f);
		// rect.height is offsetMax.y minus offsetMin.y, which is 100 − (−100) = 200 as Screens
		// sets it, so a different value comes from the list's own layout.
		Line("grid height", ((RectTransform)grid.transform).rect.height);
		foreach (RectTransform item in grid.transform)
			Line(item.gameObject.name, item.offsetMin + " to " + item.offsetMax);

		Title("16. Log viewer");
		Reporter reporter = Screens.Panel<ReporterGUI>(typeof(Reporter)).GetComponent<Reporter>();
		// Three frames, hence three OnGUI passes over all active scripts.
		Screens.Wait(0.3f);
		Line("Reporter draws after 3 frames", reporter.draws);
	}
}
