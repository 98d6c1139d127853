using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reads the game's data from the Resources text files once, at first use: the categories with
/// their puzzle names, and the quests.
/// </summary>
public class Reader
{
	public List<SubLevel> LevelDataList;
	public string[][] SubLevelDetails;
	public List<Quest> QuestDataList;

	//' Singleton '
	private static readonly Reader instance;

	private Reader ()
	{
		// One category a line: name|icon|background|puzzle names separated by commas.
		string[] categories = ReadLines ("categories");
		LevelDataList = new List<SubLevel>();
		SubLevelDetails = new string[categories.Length][];
		for (int i=0; i<categories.Length; i++)
		{
			string[] fields = categories[i].Split ('|');
			SubLevelDetails[i] = fields[3].Split (',');
			LevelDataList.Add (new SubLevel { category = fields[0], iconImg = fields[1], bgImg = fields[2], puzzleCount = SubLevelDetails[i].Length });
		}

		// One quest a line, in quest id order.
		QuestDataList = new List<Quest>();
		foreach (string details in ReadLines ("quests"))
		{
			QuestDataList.Add (new Quest { details = details });
		}
	}

	static Reader ()
	{
		instance = new Reader();
	}

	public static Reader Instance { get { return instance; } }
	//' End Singleton '

	static string[] ReadLines (string file)
	{
		TextAsset txtAsset = Resources.Load (file) as TextAsset;
		return txtAsset.text.Split (new char[] {'\n'}, StringSplitOptions.RemoveEmptyEntries);
	}
}
