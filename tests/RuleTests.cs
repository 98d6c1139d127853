/*
 * Checks the branches the job tests depend on: which later categories stay locked and when the
 * unlock alert appears, how category slots follow the length of the level list, and fallbacks for
 * missing art. It also covers music switched off, a second sound manager, logged-out invite
 * buttons, and slide-in with no listener. Tests that change the shared level list restore it in a
 * finally block, so later tests see the twelve entries again.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests : ScreenTest
{
	[Fact]
	public void LockCheckGivesEachLaterCategoryItsLockState()
	{
		// Space (8) unlocked by its flag; Ocean (9) needs 10 keys and has them; Science (10) needs 12.
		GameData.en8_lock = false;
		// The lock check runs after a delay, so the alert is still hidden at 0.2 seconds and up by
		// 0.5.
		GameData.totalKeys = 10;
		CategoryScrollList list = Screens.Categories(15);
		GameObject alert = GameObject.FindWithTag("MainMenu").GetComponent<MainMenu>().unlockAlert;
		Screens.Wait(0.2f);
		Assert.False(alert.activeSelf);
		Screens.Wait(0.3f);

		Button space = Slot(list, "Slot8");
		// An unlocked Space is tinted white at 75/255 alpha, shows its own icon and key icon, and
		// lists its eight puzzles in place of a key price.
		Same(new Color(1f, 1f, 1f, 75f/255f), space.image.color);
		Assert.Equal("space", Child<Image>(space, "Icon").sprite.name);
		Assert.True(space.transform.FindChild("KeyIcon").gameObject.activeSelf);
		Assert.Equal("8 Puzzles", Text(space, "Details"));

		Button ocean = Slot(list, "Slot9");
		Assert.True(alert.activeSelf);
		// The alert8 flag is saved once the alert has been shown.
		Assert.True(PreviewLabs.PlayerPrefs.GetBool("alert8", false));
		Same(LockedTint, ocean.image.color);
		Assert.False(ocean.transform.FindChild("KeyIcon").gameObject.activeSelf);
		Assert.Equal("Need 10 keys to unlock", Text(ocean, "Details"));

		Button science = Slot(list, "Slot10");
		// Science, short of its 12 keys, cannot be clicked and shows 12 under its icon.
		Assert.False(science.interactable);
		Same(LockedTint, science.image.color);
		Assert.Equal("12", Text(science, "Icon", "KeyCount"));
		Assert.Equal("Need 12 keys to unlock", Text(science, "Details"));

		// The alert comes once: the next check does not bring it back.
		alert.GetComponent<UnlockAlert>().AlertHide();
		// With alert8 already saved, a second lock check leaves the hidden alert off.
		list.CheckLockUnlock();
		Screens.Wait(0.4f);
		Assert.False(alert.activeSelf);

		// Unlocked later in the session, a category becomes clickable again on the next refill.
		GameData.en10_lock = false;
		// Clearing Science's flag and refilling makes its button clickable again.
		list.FillDataForAvailableCategories();
		Screens.Wait(0.4f);
		Assert.True(science.interactable);
	}

	[Fact]
	public void RefillShowsTheSlotsOfTheListAsItGrowsOrShrinks()
	{
		CategoryScrollList list = Screens.Categories(15);
		Screens.Wait(0.1f);
		Assert.Null(Slot(list, "Slot13"));
		// A thirteenth entry makes Slot13 appear while Slot14 stays hidden, and it is removed
		// again at index 12.
		Reader.Instance.LevelDataList.Add(new SubLevel { category = "Extra", iconImg = "animals", puzzleCount = 3 });
		try {
			list.FillDataForAvailableCategories();
			Assert.Equal("Extra", Text(Slot(list, "Slot13"), "Name"));
			Assert.Null(Slot(list, "Slot14"));
		} finally {
			Reader.Instance.LevelDataList.RemoveAt(12);
		}

		// A list shorter than the lock check's twelve: the check runs on what is there.
		var later = Reader.Instance.LevelDataList.GetRange(8, 4);
		// Entries 8 to 11 are the last four of twelve, so adding them back with AddRange restores
		// the original order.
		Reader.Instance.LevelDataList.RemoveRange(8, 4);
		try {
			list.FillDataForAvailableCategories();
			Screens.Wait(0.4f);
			Assert.Null(Slot(list, "Slot9"));
			// With eight entries Slot9 is hidden, and Space, still locked with no keys, cannot be
			// clicked.
			Assert.False(Slot(list, "Slot8").interactable);
		} finally {
			Reader.Instance.LevelDataList.AddRange(later);
		}
	}

	[Fact]
	public void SubLevelWithoutBackgroundArtKeepsTheCurrentOne()
	{
		SubLevelScroll list = Screens.SubLevels(2);
		list.FillDataForSublevels(new System.Collections.Generic.List<SubLevel> {
			new SubLevel { category = "Nowhere", iconImg = "animals", bgImg = "missing_bg" } });
		// A background sprite that cannot be found leaves bg_default in place, while the category
		// is still written in capitals.
		Assert.Equal("bg_default", list.subLevelButtons[0].image.sprite.name);
		Assert.Equal("NOWHERE", Text(list.subLevelButtons[0], "Category"));
	}

	[Fact]
	public void MusicOffPlaysNothingAndASecondManagerDestroysItself()
	{
		SoundManager sounds = Screens.Sounds();
		GameData.isMusicON = false;
		sounds.PlayButtonClickSound();
		sounds.PlayCorrectWordSound();
		sounds.PlayLevelWonSound();
		// With music off, none of the three calls starts a clip.
		Assert.Empty(sounds.audio.playing);

		SoundManager second = Screens.Sounds();
		// Unity's == reports a destroyed object as null even though the reference is not, which
		// Assert.Null would miss; the first manager stays the Instance.
		Assert.True(second == null);
		Assert.Same(sounds, SoundManager.Instance);
	}

	[Fact]
	public void KeyPanelInviteIsGreyAndInertWhenLoggedOut()
	{
		KeyPanel keys = Screens.Keys();
		// The base class logs out, so the invite button and both tails are grey and the button
		// cannot be clicked.
		Assert.False(keys.inviteBtn.interactable);
		Same(Grey, keys.inviteBtn.image.color);
		Same(Grey, Child<Image>(keys.inviteBtn, "Tail1").color);
		Same(Grey, Child<Image>(keys.inviteBtn, "Tail2").color);
	}

	[Fact]
	public void SlideInWithoutListenerSetsNoTriggerNorButtons()
	{
		PanelHandler panel = Screens.SlidePanel<PanelHandler>();
		// The buttons are switched off first so that any slide-in that turned them on would show;
		// with no subscriber, neither the trigger nor the buttons change.
		panel.DeactivateButton();
		panel.PanelSlidedIn();
		Assert.Empty(panel.GetComponent<Animator>().triggers);
		Assert.All(panel.GetComponentsInChildren<Button>(), b => Assert.False(b.interactable));

		SidePanelHandler side = Screens.SlidePanel<SidePanelHandler>();
		side.GetComponent<Animator>().SetInteger("SideMenu", 2);
		side.SidePanelSlidedIn();
		// With no listener SideMenu stays at 2, unlike the reset to 0 in JobTests.
		Assert.Equal(2, side.GetComponent<Animator>().GetInteger("SideMenu"));
	}
}
