// Stand-in for the PreviewLabs.PlayerPrefs plug-in: saved values, kept in memory only.
using System.Collections.Generic;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) ? (int)v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static bool GetBool(string key, bool defaultValue) { return values.TryGetValue(key, out object v) ? (bool)v : defaultValue; }
		public static void SetBool(string key, bool value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}
}
