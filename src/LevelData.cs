/*
 * Loads the "words" resource once into a list, via the single instance built in the static
 * constructor, and answers exact word lookups against it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LevelData
{

	//' Singleton '
	private List<string> wordList;
	private static readonly LevelData instance;

	private LevelData ()
	{
		Debug.Log ("INIT ONE TIME  NJJJJJJJJJJJ");
		
		wordList = new List<string>();
		
		ReadAllWords ();

	}

	// Singleton [Simple]
	static LevelData ()
	{
		instance = new LevelData();
	}

	public static LevelData Instance { get { return instance; } }
	//' End Singleton '


	//===============================
	void ReadAllWords ()
	{
		try {
						TextAsset txtAsset = Resources.Load ("words") as TextAsset;
						// Splits only on '\n', so any '\r' stays on each word.
						string[] allWords = txtAsset.text.Split ('\n');
						for (int i=0; i<allWords.Length; i++)
			{
				if (allWords[i].Length>0)
					{
						wordList.Add (allWords [i]);
					}
			}
						Debug.Log ("puzzleGrids = " + allWords.Length);
				} catch (Exception e) {
						// On failure the list keeps whatever was added, possibly nothing.
						Debug.LogError (e.Message);
				}
	}


	public bool CheckWord(string word)
	{
		
		// Linear, case-sensitive exact match.
		return wordList.Contains(word);
	}

}
