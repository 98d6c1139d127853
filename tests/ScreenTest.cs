using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The screens share static state (live objects, saved values, GameData), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a new player's state and removes what it built.
/// </summary>
public abstract class ScreenTest : IDisposable
{
	protected ScreenTest()
	{
		GameData.totalKeys = 0;
		GameData.en8_lock = GameData.en9_lock = GameData.en10_lock = GameData.en11_lock = GameData.en12_lock = true;
		GameData.isMusicON = true;
		GameData.mainCategoryIndex = GameData.mainCategory = 1;
		FB.IsLoggedIn = false;
	}

	public void Dispose()
	{
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
			UnityEngine.Object.Destroy(go);
		PreviewLabs.PlayerPrefs.DeleteAll();
	}

	protected static T Child<T>(Component parent, params string[] path)
	{
		Transform t = parent.transform;
		foreach (string name in path)
			t = t.FindChild(name);
		return t.GetComponent<T>();
	}

	protected static string Text(Component parent, params string[] path) { return Child<Text>(parent, path).text; }

	// The button of a category slot or puzzle row, null when the slot is hidden.
	protected static Button Slot(Component list, string name)
	{
		return list.transform.FindChild(name).GetComponentsInChildren<Button>().FirstOrDefault();
	}

	// Colours as shown, to three places, as the scripts write some of them as fractions of 255.
	protected static void Same(Color expected, Color actual) { Assert.Equal(expected.ToString(), actual.ToString()); }

	protected static readonly Color Blue = new Color(64f/255f, 95f/255f, 150f/255f, 1f);
	protected static readonly Color Grey = new Color(162f/255f, 162f/255f, 162f/255f, 1f);
	protected static readonly Color LockedTint = new Color(152f/255f, 152f/255f, 152f/255f, 166f/255f);
}
