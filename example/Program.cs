using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts the game on its main menu and clicks the buttons whose texts are given, one after
/// another, for example: "NEW GAME" SPANISH COMENZAR
/// </summary>
public static class Program {
	public static void Main (string[] args) {
		MenuScene.Build ();
		Engine.Frame ();
		int printed = Show (0);
		foreach (string text in args) {
			Console.WriteLine ();
			if (!Engine.Click (text)) {
				Console.WriteLine ("\"" + text + "\" is not on screen");
				continue;
			}
			Console.WriteLine ("clicked \"" + text + "\"");
			Engine.Run (0.1f);
			printed = Show (printed);
		}
	}

	static int Show (int printed) {
		foreach (string line in Engine.Lines.Skip (printed))
			Console.WriteLine ("engine: " + line);
		Console.WriteLine ("screen: " + string.Join (" | ", Engine.Texts));
		Console.WriteLine ("shown: " + string.Join (", ", Engine.Objects.Where (o => o.activeSelf).Select (o => o.name)));
		Console.WriteLine ("level: " + Application.loadedLevelName);
		return Engine.Lines.Count;
	}
}
