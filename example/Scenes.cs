// The host's part: the scenes that the scripts look up ("Start", "selectLevel", "loading",
// "finish") and the prefab "prefabs/MyAudioManager", built in code as the Unity editor would hold
// them, each button wired to the script method that the scene wires.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// register must run before Host.start, because the first frame of start looks its scene up in
/// Host.scenes. Host.load runs a builder only after dropping the earlier scene's roots, and it
/// wakes the new objects afterwards.
/// </summary>
public static class Scenes {
	public static void register () {
		Host.scenes ["Start"] = buildStart;
		Host.scenes ["selectLevel"] = buildSelectLevel;
		Host.scenes ["loading"] = buildBoard;
		Host.scenes ["finish"] = buildFinish;

		// AudioManager reads GetComponent<AudioSource>, so both components must sit on this one
		// object; Resources.Add files it under the path that the scripts load.
		GameObject audio = new GameObject ("MyAudioManager");
		audio.AddComponent<AudioSource> ();
		audio.AddComponent<AudioManager> ();
		Resources.Add ("prefabs/MyAudioManager", audio);
	}

	/// <summary>
	/// Each scene's root comes from here and is named Canvas, which lookups such as GameCtrl's
	/// "Canvas/falseTip" rely on.
	/// </summary>
	static GameObject newCanvas () {
		GameObject canvas = new GameObject ("Canvas");
		canvas.AddComponent<ScreenExpand> ();
		return canvas;
	}

	/// <summary>
	/// Positions are relative to the parent. Host.print adds them up the tree and skips any object
	/// whose summed position lies beyond half the screen, so an object parked far out stays
	/// unprinted until it is moved.
	/// </summary>
	static GameObject child (GameObject parent, string name, float x, float y) {
		GameObject go = new GameObject (name);
		go.transform.SetParent (parent.transform);
		go.transform.localPosition = new Vector3 (x, y, 0);
		return go;
	}

	/// <summary>
	/// This returns the Text so callers can keep it or nest more children under it; Host.print
	/// leaves empty texts out.
	/// </summary>
	static Text text (GameObject parent, string name, float x, float y, string s) {
		Text label = child (parent, name, x, y).AddComponent<Text> ();
		label.text = s;
		return label;
	}

	// An image that takes clicks; listeners are added by the caller.
	static Button button (GameObject parent, string name, float x, float y) {
		// Host.click needs the Button component to find a target, and Host.print marks the object
		// as "(button)".
		GameObject go = child (parent, name, x, y);
		go.AddComponent<Image> ();
		return go.AddComponent<Button> ();
	}

	/// <summary>
	/// Child names form the paths that a player types, for example Canvas/Image/StartBtn.
	/// </summary>
	static void buildStart () {
		GameObject image = child (newCanvas (), "Image", 0, 0);
		StartScene menu = image.AddComponent<StartScene> ();
		image.AddComponent<cn.sharesdk.unity3d.ShareSDK> ();
		child (image, "manPic", 0, 300).AddComponent<Image> ();
		child (image, "yun", 0, 450).AddComponent<Image> ();
		child (image, "manyTxt", -250, 450).AddComponent<Text> ();
		child (image, "starTxt", 250, 450).AddComponent<Text> ();
		text (image, "addCoinTxt", -1000, 0, "+50");
		button (image, "StartBtn", 0, -100).onClick.AddListener (menu.onSelectLevelClick);
		button (image, "ContinueBtn", 0, -250).onClick.AddListener (menu.onContinueClick);
		button (image, "QuitBtn", 0, -400).onClick.AddListener (menu.onQuitClick);
		button (image, "lanBtn", -250, 550).onClick.AddListener (menu.OnChangeLanguage);
		button (image, "musicBtn", 250, 550).onClick.AddListener (menu.OnSoundClick);
		button (image, "rateBtn", -200, -560).onClick.AddListener (menu.onMarketClick);
		button (image, "shareBtn", 0, -560).onClick.AddListener (menu.onShareClick);
		button (image, "moreBtn", 200, -560).onClick.AddListener (menu.onChengYuClick);
	}

	static void buildSelectLevel () {
		GameObject canvas = newCanvas ();
		BookPage books = canvas.AddComponent<BookPage> ();
		books.bookPage = child (canvas, "bookPage", 0, 0);
		// The array lets loop index i wire book i+1 to its own handler.
		UnityAction[] bookClicks = { books.onBookClick1, books.onBookClick2, books.onBookClick3, books.onBookClick4 };
		for (int i = 0; i < 4; i++) {
			// The books form a two-by-two grid: i=0 sits at (-150,250), i=1 at (150,250), i=2 at
			// (-150,-150) and i=3 at (150,-150).
			button (books.bookPage, "book" + (i + 1), (i % 2) * 300 - 150, 250 - (i / 2) * 400).onClick.AddListener (bookClicks [i]);
		}
		button (books.bookPage, "backBtn", 0, -560).onClick.AddListener (books.onBackClick);

		// The level page waits off screen to the right until a book slides it in.
		books.levelPage = child (canvas, "levelPage", 1200, 0);
		LevelPage levels = books.levelPage.AddComponent<LevelPage> ();
		levels.pageItem = child (books.levelPage, "page", 0, 0).AddComponent<PageItem> ();
		// This item is only a template: it is inactive, so Host neither wakes nor prints it, and
		// PageItem copies it through prefabItem.
		Button item = button (levels.pageItem.gameObject, "item", 0, 0);
		SelectItem selectItem = item.gameObject.AddComponent<SelectItem> ();
		item.onClick.AddListener (selectItem.onClick);
		// Unity's copy redirects a reference that points inside the copied tree, so each clone's
		// txt points at that clone's own Text.
		selectItem.txt = text (item.gameObject, "Text", 0, 0, string.Empty);
		item.gameObject.SetActive (false);
		levels.pageItem.prefabItem = selectItem;
	}

	static void buildBoard () {
		GameObject canvas = newCanvas ();
		GameObject gameGo = child (canvas, "game", 0, 0);
		GameCtrl game = gameGo.AddComponent<GameCtrl> ();
		// Box reaches GameCtrl four parents up (box, cell, grid, board, game), and OptBox reaches
		// it three up (opt, options, board, game). Changing this nesting breaks both lookups.
		GameObject board = child (gameGo, "board", 0, 0);

		GameObject cell = child (child (board, "grid", 0, 250), "cell", 0, 0);
		Button box = button (cell, "box", 0, 0);
		box.image.sprite = Resources.Load<Sprite> ("box0");
		box.onClick.AddListener (box.gameObject.AddComponent<Box> ().handleClick);
		text (box.gameObject, "Text", 0, 0, string.Empty);
		child (cell, "Star", 0, 0).AddComponent<ParticleSystem> ();
		// GameCtrl.Start clones this inactive cell into the grid once for each non-space map
		// character and activates each clone.
		cell.SetActive (false);
		game.m_cellTemplate = cell;

		GameObject options = child (board, "options", 0, -400);
		// There must be 14 options, because setCurrSelectedCiTiao takes one character of m_optStrs
		// for each option.
		game.m_optBoxList = new OptBox[14];
		for (int i = 0; i < 14; i++) {
			// The options form two rows of seven, 90 apart. For example, i=8 lands at x = 1*90-270
			// = -180 and y = -90.
			Button opt = button (options, "opt" + i, (i % 7) * 90 - 270, -(i / 7) * 90);
			game.m_optBoxList [i] = opt.gameObject.AddComponent<OptBox> ();
			opt.onClick.AddListener (game.m_optBoxList [i].handleClick);
			text (opt.gameObject, "Text", 0, 0, string.Empty);
		}
		game.m_hoMeanTxt = text (gameGo, "hoTxt", 0, -220, string.Empty);
		game.m_ziMeanTxt = text (gameGo, "ziTxt", 0, -280, string.Empty);

		// Both images wait at y=2000, and OnFalseTipFinish finds falseTip by the path
		// Canvas/falseTip, so it must stay a direct child of the canvas.
		child (canvas, "focus", 0, 2000).AddComponent<Image> ();
		child (canvas, "falseTip", 0, 2000).AddComponent<Image> ();
	}

	static void buildFinish () {
		GameObject canvas = newCanvas ();
		FinishDlg dlg = canvas.AddComponent<FinishDlg> ();
		// The title is localized once, when the scene is built. passnumText sits 60 below it, at
		// y=390.
		text (text (canvas, "gongxiTxt", 0, 450, I2.Loc.ScriptLocalization.Get ("gongxi")).gameObject, "passnumText", 0, -60, string.Empty);
		// The counters and the stars wait off screen to the right; FinishDlg slides them in.
		text (canvas, "numberCitiao", 700, 200, string.Empty);
		text (canvas, "numberShudu", 700, 100, string.Empty);
		text (canvas, "numberJinbi", 700, 0, string.Empty);
		// The stars land at x=530, 650 and 770.
		for (int i = 0; i < 3; i++) {
			text (canvas, "star" + (i + 1), 530 + i * 120, 300, "★");
		}
		button (canvas, "nextBtn", 0, -400).onClick.AddListener (dlg.OnNext);
	}
}
