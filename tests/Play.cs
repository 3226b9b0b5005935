using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine and Global are static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the example does: its scenes, typed clicks, a frame after each.
/// </summary>
static class Play {
	public const string Options = "Canvas/game/board/options/opt";

	/// <summary>
	/// A first launch, from a new persistentDataPath.
	/// </summary>
	public static void launch (SystemLanguage language = SystemLanguage.ChineseSimplified) {
		Application.persistentDataPath = Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ());
		Application.systemLanguage = language;
		relaunch ();
	}

	/// <summary>
	/// The program started again on what it saved.
	/// </summary>
	public static void relaunch () {
		// What a new process starts with; the rest is read again from the saved data.
		Global.g_powerOn = true;
		Global.g_audioManager = null;
		Global.t_adsRequestNum = 0;
		Scenes.register ();
		Host.start ("Start");
		Host.frame (0.1f);
	}

	public static void click (string path) {
		Assert.True (Host.click (path), path);
		Host.frame (0.1f);
	}

	public static T get<T> (string path) {
		return GameObject.Find (path).GetComponent<T> ();
	}

	public static string text (string path) {
		return get<Text> (path).text;
	}

	public static string sprite (string path) {
		return get<Image> (path).sprite.name;
	}

	public static GameCtrl board { get { return get<GameCtrl> ("Canvas/game"); } }

	public static string cell (int x, int y) {
		return string.Format ("Canvas/game/board/grid/{0},{1}/box", x, y);
	}

	public static void openLevel (int passNum) {
		Global.g_currEnablePassNum = passNum;
		click ("Canvas/Image/ContinueBtn");
	}

	/// <summary>
	/// Clicks, for each character, a shown option that holds it.
	/// </summary>
	public static void fill (string chars) {
		foreach (char c in chars) {
			click (option (o => o == c.ToString ()));
		}
	}

	public static string option (Func<string, bool> wanted) {
		for (int i = 0; i < 14; i++) {
			if (GameObject.Find (Options + i) != null && wanted (text (Options + i + "/Text"))) {
				return Options + i;
			}
		}
		throw new Exception ("no such option");
	}

	public static void solveLevel1 () {
		fill ("一心一意");
		fill ("气风发");
		fill ("容光焕");
	}

	public static string output (Action action) {
		StringWriter writer = new StringWriter ();
		TextWriter console = Console.Out;
		Console.SetOut (writer);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return writer.ToString ();
	}
}
