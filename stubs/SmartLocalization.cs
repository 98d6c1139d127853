// Stand-in for the SmartLocalization plug-in: the texts come from the game's English text file,
// Resources/Texts/en.txt, one Key=Text a line.
using System.Collections.Generic;
using UnityEngine;

namespace SmartLocalization
{
	public class LanguageManager
	{
		static LanguageManager instance;
		readonly Dictionary<string, string> texts = new Dictionary<string, string>();

		public static LanguageManager Instance { get { return instance ?? (instance = new LanguageManager()); } }

		LanguageManager()
		{
			foreach (string line in Resources.Load<TextAsset>("Texts/en").text.Split('\n')) {
				int split = line.IndexOf('=');
				if (split > 0)
					texts[line.Substring(0, split)] = line.Substring(split + 1);
			}
		}

		// A key that is not there gives null.
		public string GetTextValue(string key)
		{
			return texts.TryGetValue(key, out string text) ? text : null;
		}
	}
}
