/*
 * Drives each game screen built by the Screens helper through one job and checks what it shows:
 * texts read from named children, sprite names, colours, slot visibility, and the triggers and
 * integers its animator holds. Each test first sets the saved values or GameData fields the screen
 * reads and then builds the screen. It waits with Screens.Wait where the screen fills itself after
 * a delay, then calls the screen's own methods in the order a player would cause them. The base
 * class resets GameData and login before each test and destroys every object and saved value after
 * it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job of ../shared/JOBS.md, each through the screen as the example builds it.
/// </summary>
public class JobTests : ScreenTest
{
	[Fact]
	public void CategoryListFillsNamesCountsIconsAndHidesSpareSlots()
	{
		// The wait lets the list fill before any slot is read.
		CategoryScrollList list = Screens.Categories(15);
		Screens.Wait(0.1f);

		Button animals = Slot(list, "Slot1");
		Assert.Equal("Animals", Text(animals, "Name"));
		Assert.Equal("6 Puzzles", Text(animals, "Details"));
		Assert.Equal("animals", Child<Image>(animals, "Icon").sprite.name);
		// Animals is open, so the key count under its icon is expected to be switched off.
		Assert.False(animals.transform.FindChild("Icon").FindChild("KeyCount").gameObject.activeSelf);
		Button space = Slot(list, "Slot8");
		// With totalKeys left at 0 by the base class, Space is still locked: its details name the
		// eight keys it needs, its icon is the lock sprite and its key badge reads 8.
		Assert.Equal("Need 8 keys to unlock", Text(space, "Details"));
		Assert.Equal("lock", Child<Image>(space, "Icon").sprite.name);
		Assert.Equal("8", Text(space, "KeyIcon", "KeyCount"));
		// Slot returns null when a slot holds no active button, so a present Slot12 and a null
		// Slot13 mean exactly twelve slots are shown and the spare ones are hidden.
		Assert.NotNull(Slot(list, "Slot12"));
		Assert.Null(Slot(list, "Slot13"));
		Assert.Equal(-200f, list.transform.position.y);
	}

	[Fact]
	public void UnlockAlertIsShownThroughTheMainMenuAndHidden()
	{
		// Eight keys meet Space's price of 8, which is what brings up the unlock alert.
		GameData.totalKeys = 8;
		Screens.Categories(15);
		// Half a second is waited because, as RuleTests shows, the alert is not yet up at 0.2
		// seconds but is by 0.5.
		Screens.Wait(0.5f);

		UnlockAlert alert = GameObject.FindWithTag("MainMenu").GetComponent<MainMenu>().unlockAlert.GetComponent<UnlockAlert>();
		Assert.True(alert.gameObject.activeSelf);
		Assert.Equal("Unlocked!", alert.title.text);
		Assert.Equal("OK", alert.okText.text);
		alert.StayAlert();
		// The animator records each trigger set on it, so StayAlert is expected to set exactly
		// one.
		Assert.Equal(new[] { "StayAlert" }, alert.GetComponent<Animator>().triggers);
		alert.AlertHide();
		Assert.False(alert.gameObject.activeSelf);
	}

	[Fact]
	public void PuzzleListShowsTheChosenCategoryAndItsEarnedKeys()
	{
		// The key flag saved as en_2_1_key marks the first puzzle of category 2 as earned.
		GameData.mainCategoryIndex = 2;
		PreviewLabs.PlayerPrefs.SetBool("en_2_1_key", true);
		SubCatScrollList list = Screens.Puzzles(7);
		Screens.Wait(0.1f);

		Assert.Equal("Berries", Text(Slot(list, "Row1"), "Name"));
		Assert.Equal("fruits", Child<Image>(Slot(list, "Row1"), "Icon").sprite.name);
		// The earned key tints Row1's key icon orange, while Row5, with no saved key, keeps light
		// grey; both are compared through Same to three places.
		Same(new Color(0.9411765f, 0.6431373f, 0.26666668f), Child<Image>(Slot(list, "Row1"), "KeyIcon").color);
		Assert.Equal("Melons", Text(Slot(list, "Row5"), "Name"));
		Same(new Color(0.84705883f, 0.84705883f, 0.84705883f), Child<Image>(Slot(list, "Row5"), "KeyIcon").color);
		// Row6 is null, so this category shows five puzzle rows.
		Assert.Null(Slot(list, "Row6"));
	}

	[Fact]
	public void SubLevelListShowsStarsArtAndCategoryAndBackShowsAllButtons()
	{
		// GameData.mainCategory, not mainCategoryIndex, decides whose stars are read, and 2_1_star
		// holds 3.
		GameData.mainCategory = 2;
		PreviewLabs.PlayerPrefs.SetInt("2_1_star", 3);
		SubLevelScroll list = Screens.SubLevels(7);
		// Only five entries are passed, so the sixth button is expected to stay hidden.
		list.FillDataForSublevels(Reader.Instance.LevelDataList.GetRange(0, 5));

		Button first = list.subLevelButtons[0];
		// Three saved stars give three earned sprites followed by two empty ones across the five
		// star images.
		Assert.Equal(new[] { "star_earned", "star_earned", "star_earned", "star_empty", "star_empty" },
			first.transform.FindChild("StarPanel").GetComponentsInChildren<Image>().Select(i => i.sprite.name));
		// The first entry is Animals, so the button takes the animals_bg background and writes its
		// category in capitals.
		Assert.Equal("animals_bg", first.image.sprite.name);
		Assert.Equal("animals", Child<Image>(first, "IconImg").sprite.name);
		Assert.Equal("ANIMALS", Text(first, "Category"));
		Assert.Equal("star_empty", list.subLevelButtons[1].transform.FindChild("StarPanel").GetComponentsInChildren<Image>()[0].sprite.name);
		Assert.False(list.subLevelButtons[5].gameObject.activeSelf);
		// Going back is expected to reactivate every button, including the hidden sixth.
		list.BackButtonPressed();
		Assert.True(list.subLevelButtons.All(b => b.gameObject.activeSelf));

		// A refill for a category with fewer stars shows its own stars, not the earlier ones.
		GameData.mainCategory = 3;
		// The same five entries are passed again, and only mainCategory has changed, to 3, for
		// which nothing is saved.
		list.FillDataForSublevels(Reader.Instance.LevelDataList.GetRange(0, 5));
		Assert.All(first.transform.FindChild("StarPanel").GetComponentsInChildren<Image>(), i => Assert.Equal("star_empty", i.sprite.name));
	}

	[Fact]
	public void QuestListShowsEachQuestsProgressCappedAtOneHundred()
	{
		// A value of 4 saved under 115L, against the 10 puzzles the first quest asks for, gives
		// 0.4 on the slider and 40% as text.
		PreviewLabs.PlayerPrefs.SetInt("115L", 4);
		// Here 15 keyed levels exceed the 10 that the sixth quest asks for, so its progress is
		// capped at 100% and it shows the done icon.
		PreviewLabs.PlayerPrefs.SetInt("keyLevels", 15);
		QuestScrollList list = Screens.Quests();
		Screens.Wait(0.1f);

		// The rows are the list's direct children, one per quest, nine in all.
		Transform[] rows = list.transform.Cast<Transform>().ToArray();
		Assert.Equal(9, rows.Length);
		Assert.Equal("Finish 10 puzzles in under 1:15", Text(rows[0], "QuestDetail"));
		Assert.Equal(0.4f, Child<Slider>(rows[0], "Slider").value, 5);
		Assert.Equal("40%", Text(rows[0], "Value"));
		Assert.Equal("quest_open", Child<Image>(rows[0], "Icon").sprite.name);
		Assert.Equal("Earn the keys of 10 puzzles", Text(rows[5], "QuestDetail"));
		Assert.Equal("100%", Text(rows[5], "Value"));
		Assert.Equal("quest_done", Child<Image>(rows[5], "Icon").sprite.name);
		// The last quest is part way, at 60%, and keeps the open icon.
		Assert.Equal("60%", Text(rows[8], "Value"));
		Assert.Equal("quest_open", Child<Image>(rows[8], "Icon").sprite.name);
	}

	[Fact]
	public void QuestCompletionShowsDetailsAndProgressPerQuestId()
	{
		// A value of 6 saved under 5SL, against the ten puzzles of the first quest, gives a slider
		// value of 0.6.
		PreviewLabs.PlayerPrefs.SetInt("5SL", 6);
		PreviewLabs.PlayerPrefs.SetInt("245CC", 1);
		QuestScroll list = Screens.QuestCompletion(9);
		list.FillQuestCompletionData(Reader.Instance.QuestDataList);

		Assert.Equal("Get five stars in 10 puzzles", Text(list.quests[0], "QuestText"));
		// Slider values are compared to five decimal places, which absorbs float rounding in
		// fractions such as 0.24.
		Assert.Equal(0.6f, Child<Slider>(list.quests[0], "Slider").value, 5);
		Assert.Equal(0.4f, Child<Slider>(list.quests[3], "Slider").value, 5);
		Assert.Equal(0.2f, Child<Slider>(list.quests[5], "Slider").value, 5);
		Assert.Equal(0.24f, Child<Slider>(list.quests[8], "Slider").value, 5);
	}

	[Fact]
	public void CheckWordFindsOnlyTheWordsOfTheListInTheirCase()
	{
		// PLANET is in the word list and TABLE is not, and the lowercase planet is rejected, so
		// matching is exact and case-sensitive.
		Assert.True(LevelData.Instance.CheckWord("PLANET"));
		Assert.False(LevelData.Instance.CheckWord("TABLE"));
		Assert.False(LevelData.Instance.CheckWord("planet"));
	}

	[Fact]
	public void ScreensShowTheirEnglishTexts()
	{
		// Three keys make the key button read Keys(3) and the counter read 3.
		GameData.totalKeys = 3;
		Assert.Equal("Kids Mode", Screens.Panel<KidsPanel>().kidsText.text);
		Assert.Equal("Lobby", Screens.SlidePanel<SidePanelHandler>().lobbyText.text);
		PuzzlePanel puzzle = Screens.Panel<PuzzlePanel>();
		// UpdateText is called before the puzzle, pause and result panels are read, while the kids
		// and side panels are read straight after being built.
		puzzle.UpdateText();
		Assert.Equal("Keys(3)", puzzle.keysBtnText.text);
		Assert.Equal("3", puzzle.keyCount.text);
		Assert.Equal("Keys unlock new categories.", puzzle.hint3Text.text);
		PausePanel pause = Screens.Pause();
		pause.UpdateText();
		Assert.Equal("Paused", pause.pauseHeadText.text);
		Assert.Equal("Invite Friends", pause.inviteText.text);
		ResultPanel result = Screens.Result();
		result.UpdateText();
		Assert.Equal("Well Done!", result.resultHeadText.text);
		QuitAlert quit = Screens.Quit();
		Screens.Wait(0.1f);
		Assert.Equal("Do you want to leave this puzzle?", quit.message.text);
	}

	[Fact]
	public void InviteButtonsFollowTheLoginAndShareStaysActive()
	{
		// When logged in, the key panel's invite button is active and drawn blue, tail included.
		FB.IsLoggedIn = true;
		KeyPanel keys = Screens.Keys();
		Assert.True(keys.inviteBtn.interactable);
		Same(Blue, keys.inviteBtn.image.color);
		Same(Blue, Child<Image>(keys.inviteBtn, "Tail2").color);

		// When logged out, both invite buttons are inert and grey, while the result share button,
		// which does not follow the login, stays active and blue.
		FB.IsLoggedIn = false;
		PausePanel pause = Screens.Pause();
		ResultPanel result = Screens.Result();
		Assert.False(pause.inviteBtn.interactable);
		Same(Grey, Child<Image>(pause.inviteBtn, "Tail").color);
		Assert.False(result.inviteBtn.interactable);
		Assert.True(result.shareButton.interactable);
		Same(Blue, Child<Image>(result.shareButton, "Tail").color);

		// After logging in, SetUpInviteButton runs again on both panels; the pause invite is still
		// off at 0.1 seconds and on by 0.3, so it comes on after a delay.
		FB.IsLoggedIn = true;
		pause.SetUpInviteButton();
		result.SetUpInviteButton();
		Screens.Wait(0.1f);
		Assert.False(pause.inviteBtn.interactable);
		Screens.Wait(0.2f);
		Assert.True(pause.inviteBtn.interactable);
		Assert.True(result.inviteBtn.interactable);
		Same(Blue, Child<Image>(result.inviteBtn, "Tail").color);
	}

	[Fact]
	public void PanelsSlideInAndOutWithTheirEventsAnimatorsAndButtons()
	{
		int presented = 0, disabled = 0;
		PanelHandler.PanelSlideIn onIn = () => presented++;
		PanelHandler.PanelSlideOut onOut = () => disabled++;
		SidePanelHandler.SidePanelSlideIn onSideIn = () => presented++;
		// The events are static and outlive the test, so the finally block removes these handlers.
		// RuleTests shows that with no listener, slide-in sets no trigger and turns no button on.
		PanelHandler.PanelPresented += onIn;
		PanelHandler.PanelDisabled += onOut;
		SidePanelHandler.SidePanelPresented += onSideIn;
		try {
			PanelHandler panel = Screens.SlidePanel<PanelHandler>();
			// Starting to move out switches off every button, and sliding in switches them back on
			// and sets the IsMenu trigger.
			panel.PanelStartedMoveOut();
			Assert.All(panel.GetComponentsInChildren<Button>(), b => Assert.False(b.interactable));
			panel.PanelSlidedIn();
			Assert.Equal(new[] { "IsMenu" }, panel.GetComponent<Animator>().triggers);
			Assert.All(panel.GetComponentsInChildren<Button>(), b => Assert.True(b.interactable));
			panel.PanelSlidedOut();
			Assert.Equal(1, disabled);

			SidePanelHandler side = Screens.SlidePanel<SidePanelHandler>();
			// SideMenu is set to 2 first so that the reset to 0 on slide-in can be seen.
			side.GetComponent<Animator>().SetInteger("SideMenu", 2);
			side.SidePanelStartedMoveOut();
			side.SidePanelSlidedIn();
			Assert.Equal(0, side.GetComponent<Animator>().GetInteger("SideMenu"));
			Assert.All(side.GetComponentsInChildren<Button>(), b => Assert.True(b.interactable));
			// One PanelPresented raise and one SidePanelPresented raise give 2.
			Assert.Equal(2, presented);

			SubCatPanel subCat = Screens.SlidePanel<SubCatPanel>();
			subCat.DeactivateButton();
			Assert.All(subCat.GetComponentsInChildren<Button>(), b => Assert.False(b.interactable));
		} finally {
			PanelHandler.PanelPresented -= onIn;
			PanelHandler.PanelDisabled -= onOut;
			SidePanelHandler.SidePanelPresented -= onSideIn;
		}
	}

	[Fact]
	public void QuitAlertShowsItsTextsStaysAndIsHiddenThroughTheHud()
	{
		QuitAlert quit = Screens.Quit();
		Screens.Wait(0.1f);
		Assert.Equal("Quit", quit.title.text);
		Assert.Equal("No", quit.noText.text);
		// As with the unlock alert, StayAlert sets one trigger and AlertHide deactivates the
		// object.
		quit.StayAlert();
		Assert.Equal(new[] { "StayAlert" }, quit.GetComponent<Animator>().triggers);
		quit.AlertHide();
		Assert.False(quit.gameObject.activeSelf);
	}

	[Fact]
	public void RateDialogTellsUniRateEachChoiceAndIsDismissed()
	{
		RateDialogHandler rate = Screens.Rate();
		Screens.Wait(0.1f);
		Assert.Equal(UniRate.Instance.MessageTitle, rate.title.text);
		Assert.Equal(UniRate.Instance.CancelButtonLabel, rate.cancelText.text);
		rate.PopedUp();
		Assert.Equal(new[] { "Stay" }, rate.GetComponent<Animator>().triggers);

		// Each choice records its word in userChoice and hides the dialog, so the object is
		// reactivated before the next choice. The triggers accumulate to Stay followed by one Hide
		// per choice.
		rate.RateMeClicked();
		Assert.Equal("rate", UniRate.Instance.userChoice);
		Assert.False(rate.gameObject.activeSelf);
		rate.gameObject.SetActive(true);
		rate.RemindMeClicked();
		Assert.Equal("remind", UniRate.Instance.userChoice);
		Assert.False(rate.gameObject.activeSelf);
		rate.gameObject.SetActive(true);
		rate.CancelClicked();
		Assert.Equal("decline", UniRate.Instance.userChoice);
		Assert.False(rate.gameObject.activeSelf);
		Assert.Equal(new[] { "Stay", "Hide", "Hide", "Hide" }, rate.GetComponent<Animator>().triggers);
	}

	[Fact]
	public void SoundsPlayTheirClipsAndLevelWonStopsWhatPlays()
	{
		SoundManager sounds = Screens.Sounds();
		Screens.Wait(0.1f);
		// Four clips are started in turn and all are expected to be playing together, in call
		// order.
		sounds.PlayButtonClickSound();
		sounds.PlayPacksClick();
		sounds.PlayWordSelectionSound();
		sounds.PlayCorrectWordSound();
		Assert.Equal(new[] { "button", "pack", "select", "correct" }, sounds.audio.playing.Select(c => c.name));
		// The level-won sound stops the four playing clips, leaving only won.
		sounds.PlayLevelWonSound();
		Assert.Equal(new[] { "won" }, sounds.audio.playing.Select(c => c.name));
	}

	[Fact]
	public void SpinnerTurnsAboutYAtOneHundredDegreesASecond()
	{
		// Starting at 30 degrees, frames of 0.5 and 0.25 seconds add 0.75 × 100 = 75 degrees,
		// giving 105 about y, checked to three places.
		Rotate spinner = Screens.Spinner(30);
		Time.RunFrame(0.5f);
		Time.RunFrame(0.25f);
		Assert.Equal(105f, spinner.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void GridMenuLaysItemsInRowsSizedToThePrefabAspect()
	{
		ScrollableList grid = Screens.Grid();
		Screens.Wait(0.1f);

		// The height of 480 is three rows of 160, so the eight items fill rows of three, three and
		// two.
		Assert.Equal(480f, ((RectTransform)grid.transform).rect.height);
		RectTransform[] items = grid.transform.Cast<RectTransform>().ToArray();
		Assert.Equal(8, items.Length);
		// The first item takes the top-left cell, x from -150 to -50 and y from 80 to 240, while
		// the eighth is second in the bottom row, x from -50 to 50 and y from -240 to -80.
		Assert.Equal("(-150.0, 80.0) (-50.0, 240.0)", items[0].offsetMin + " " + items[0].offsetMax);
		Assert.Equal("(-50.0, -240.0) (50.0, -80.0)", items[7].offsetMin + " " + items[7].offsetMax);
	}

	[Fact]
	public void LogViewerIsDrawnOnEachGuiPass()
	{
		// Three draws are expected from the Reporter on the ReporterGUI panel's object after 0.3
		// seconds of waiting.
		Reporter reporter = Screens.Panel<ReporterGUI>(typeof(Reporter)).GetComponent<Reporter>();
		Screens.Wait(0.3f);
		Assert.Equal(3, reporter.draws);
	}
}
