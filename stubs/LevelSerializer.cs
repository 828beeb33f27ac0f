// Stand-in for the LevelSerializer save-game library, with only the members the scripts call.
// A saved game here holds its name, when it was saved and the level loaded at the time; loading it
// loads that level again. The saved games are kept in PlayerPrefs as JSON.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

public static class LevelSerializer {
	public class SaveEntry {
		public string Name { get; set; }
		public DateTime When { get; set; }
		public string Level { get; set; }
		public string Caption { get { return Name + " " + When.ToString ("yyyy-MM-dd HH:mm:ss"); } }
		public void Load () { Application.LoadLevel (Level); }
	}

	/// <summary>The saved games of each player name; a name with none gives an empty list.</summary>
	public class Lookup : Dictionary<string, List<SaveEntry>> {
		public new List<SaveEntry> this [string name] {
			get {
				if (!TryGetValue (name, out List<SaveEntry> list))
					Add (name, list = new List<SaveEntry> ());
				return list;
			}
		}
	}

	const string Key = "_Save_Game_Data_";
	static Lookup saved;
	public static string PlayerName = "";

	/// <summary>Read from PlayerPrefs when first used.</summary>
	public static Lookup SavedGames {
		get {
			if (saved == null) {
				saved = new Lookup ();
				if (PlayerPrefs.HasKey (Key))
					foreach (var player in JsonSerializer.Deserialize<Dictionary<string, List<SaveEntry>>> (PlayerPrefs.GetString (Key)))
						saved [player.Key].AddRange (player.Value);
			}
			return saved;
		}
	}

	/// <summary>Puts a new entry first in the current player's list.</summary>
	public static void SaveGame (string name) {
		SavedGames [PlayerName].Insert (0, new SaveEntry { Name = name, When = DateTime.Now, Level = Application.loadedLevelName });
	}

	public static void SaveDataToPlayerPrefs () {
		PlayerPrefs.SetString (Key, JsonSerializer.Serialize<Dictionary<string, List<SaveEntry>>> (SavedGames));
	}
}
