/*
 * Runs the start screen. Awake settles the language, opens the matching database and reads saved
 * user data. Start keeps one persistent audio manager, slides the picture and buttons in from 700
 * units away with staggered delays, and picks sprites for the language. When the last slide ends,
 * checkDailyAddCoin may add 50 coins and float a label up, which DisableAddCoinTxt then moves
 * away. The click handlers toggle music, switch language by reopening the database and reloading
 * this scene, or leave for other scenes, and all shared state sits in static Global fields.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using I2.Loc;
using ArabicSupport;

public class StartScene : MonoBehaviour {
	void Start () {

		// The audio manager is created only while Global.g_audioManager is null, and
		// DontDestroyOnLoad keeps it alive, so reloading this scene from OnChangeLanguage does not
		// spawn a second one.
		if (Global.g_audioManager == null) { 
			Global.g_audioManager = Instantiate (Resources.Load ("prefabs/MyAudioManager")) as GameObject; 
			DontDestroyOnLoad (Global.g_audioManager);
		} 

		GameObject startBtn = GameObject.Find("Canvas/Image/StartBtn");
		GameObject continueBtn = GameObject.Find("Canvas/Image/ContinueBtn");
		GameObject quitBtn = GameObject.Find("Canvas/Image/QuitBtn");
		GameObject manPic = GameObject.Find("Canvas/Image/manPic");

		// back to far place
		manPic.transform.localPosition = new Vector3(manPic.transform.localPosition.x,
			manPic.transform.localPosition.y+700f,
			manPic.transform.localPosition.z);
		// The buttons drop 700 below their layout spot while the picture rises 700 above its own,
		// so each tween below returns every object exactly to where the scene placed it.
		startBtn.transform.localPosition = new Vector3(startBtn.transform.localPosition.x,
			startBtn.transform.localPosition.y-700f,
			startBtn.transform.localPosition.z);
		continueBtn.transform.localPosition = new Vector3(continueBtn.transform.localPosition.x,
			continueBtn.transform.localPosition.y-700f,
			continueBtn.transform.localPosition.z);
		quitBtn.transform.localPosition = new Vector3(quitBtn.transform.localPosition.x,
			quitBtn.transform.localPosition.y-700f,
			quitBtn.transform.localPosition.z);


		Vector3 dis;
		Hashtable moveArgs;

		// This target undoes the offset: a picture laid out at y=100 starts at 800 and eases back
		// to 100.
		dis = manPic.transform.localPosition + new Vector3(0, -700, 0);
		moveArgs = iTween.Hash ("position", dis,
			"time", 1.2f,
			"islocal", true,
			"easetype", iTween.EaseType.easeInOutExpo);
		moveArgs.Add("delay", 0f);
		iTween.MoveTo (manPic, moveArgs);


		dis = startBtn.transform.localPosition + new Vector3(0, 700, 0);
		moveArgs = iTween.Hash ("position", dis,
			"time", 1.2f,
			"islocal", true,
			"easetype", iTween.EaseType.easeInOutExpo);
		// The delays of 0, 0.6, 0.8 and 1 second stagger the arrivals, which finish at 1.2, 1.8,
		// 2.0 and 2.2 seconds.
		moveArgs.Add("delay", 0.6f);
		iTween.MoveTo (startBtn, moveArgs);

		dis = continueBtn.transform.localPosition + new Vector3(0, 700, 0);
		moveArgs = iTween.Hash ("position", dis,
			"time", 1.2f,
			"islocal", true,
			"easetype", iTween.EaseType.easeInOutExpo);
		moveArgs.Add("delay", 0.8f);
		iTween.MoveTo (continueBtn, moveArgs);

		dis = quitBtn.transform.localPosition + new Vector3(0, 700, 0);
		// Only this last tween names an oncomplete handler, so checkDailyAddCoin runs once, after
		// all four objects have arrived at 2.2 seconds.
		moveArgs = iTween.Hash ("position", dis,
			"time", 1.2f,
			"islocal", true,
			"easetype", iTween.EaseType.easeInOutExpo,
			"oncomplete", "checkDailyAddCoin",
			"oncompletetarget", this.gameObject);
		moveArgs.Add ("delay", 1f);
		iTween.MoveTo (quitBtn, moveArgs);



		// Matches the music button sprite to the saved Global.g_sound setting.
		updateBtnState ();

		Global.g_playBGMusic ("start");

		// update the lanBtn content
		Button btn1 = GameObject.Find("Canvas/Image/lanBtn").GetComponent<Button>();
		// update start btn
		Button btn2 = GameObject.Find("Canvas/Image/StartBtn").GetComponent<Button>();
		// update continue btn
		Button btn3 = GameObject.Find("Canvas/Image/ContinueBtn").GetComponent<Button>();
		// update quit btn
		Button btn4 = GameObject.Find("Canvas/Image/QuitBtn").GetComponent<Button>();

		// by swith
		if (Global.g_languageType == MyLanguageType.LAN_TYPE_CH) {
			// Only LAN_TYPE_CH gets the plain sprite set; every other value, LAN_TYPE_EN included,
			// loads the _tr set.
			btn1.image.sprite = Resources.Load <Sprite>("btn_lan_ch");
			btn2.image.sprite = Resources.Load <Sprite>("select1");
			btn3.image.sprite = Resources.Load <Sprite>("continue1");
			btn4.image.sprite = Resources.Load <Sprite>("quit1");
		} else {
			btn1.image.sprite = Resources.Load <Sprite>("btn_lan_tr");
			btn2.image.sprite = Resources.Load <Sprite>("select1_tr");
			btn3.image.sprite = Resources.Load <Sprite>("continue1_tr");
			btn4.image.sprite = Resources.Load <Sprite>("quit1_tr");
		}
	}

	/// <summary>
	/// Picks g_confuseStr and the database by language; OnChangeLanguage closes the open database
	/// before calling this.
	/// </summary>
	void LoadRes() {
		if (Global.g_languageType == MyLanguageType.LAN_TYPE_CH) {
			Global.g_confuseStr = Global.g_confuseStrJian;

			// open the global db
			DBHandler.openDB("tzds");
		} else {
			Global.g_confuseStr = Global.g_confuseStrFan;

			// open the global db
			DBHandler.openDB("tzds_tr");
		}
	}

	void Awake () {
		// Awake clears Global.g_powerOn at its end, so this block runs only on the first Awake
		// that finds it set; later loads of the scene depend on OnChangeLanguage having already
		// called LoadRes.
		if (Global.g_powerOn) {
			Global.g_getCurrLanguageType();
			LoadRes ();
				
		}
		// read the user data
		if (Global.g_languageType == MyLanguageType.LAN_TYPE_CH) {
			LocalizationManager.CurrentLanguage = "Chinese";
		} else {
			LocalizationManager.CurrentLanguage = "Chinese (Traditional)";
		}

		Global.g_readUserData ();
		

		Global.g_powerOn = false;
	}

	/// <summary>
	/// Bobs the object 30 units up and back, one second per leg, with an endless pingPong loop.
	/// </summary>
	void OnyunAnimation () {
		GameObject yunObj = GameObject.Find ("Canvas/Image/yun");
		Vector3 disPos = yunObj.transform.localPosition + new Vector3 (0, 30, 0);

		Hashtable moveArgs = iTween.Hash ("position", disPos,
			                     "time", 1f,
			                     "islocal", true,
			                     "easetype", iTween.EaseType.linear);
		moveArgs.Add ("loopType", "pingPong");
		iTween.MoveTo (yunObj, moveArgs);

	}

	/// <summary>
	/// Assigns CurrentLanguage on every frame, so it follows Global.g_languageType even when
	/// something else changes that value.
	/// </summary>
	void Update () {
		if (Global.g_languageType == MyLanguageType.LAN_TYPE_CH) {
			LocalizationManager.CurrentLanguage = "Chinese";
		} else {
			LocalizationManager.CurrentLanguage = "Chinese (Traditional)";
		}
	}

	/// <summary>
	/// iTween invokes this by name when the start button's exit tween in onContinueClick completes.
	/// </summary>
	void ToMainScene() {
		Application.LoadLevel("loading");
	}
		
	public void onMarketClick() {
		Global.g_marketClick();
		Global.g_audioManager.GetComponent <AudioManager>().PlayAudioEffect ("btn_click");
	}

	public void onShareClick() {
		share_click ();
		Global.g_audioManager.GetComponent <AudioManager>().PlayAudioEffect ("btn_click");
	}

	public void onChengYuClick() {
		Global.g_myAppClick();
		Global.g_audioManager.GetComponent <AudioManager>().PlayAudioEffect ("btn_click");
	}

	public void onContinueClick() {
		GameObject startBtn = GameObject.Find("Canvas/Image/StartBtn");
		GameObject quitBtn = GameObject.Find("Canvas/Image/QuitBtn");

		// The start and quit buttons slide 700 units apart over 0.5 seconds, and the scene changes
		// only after the start button's slide ends.
		iTween.MoveTo (startBtn, iTween.Hash("position", startBtn.transform.localPosition+new Vector3(700,0f,0f), 
			"time", 0.5f, 
			"islocal", true,
			"easetype", iTween.EaseType.easeInOutExpo,
			"oncomplete", "ToMainScene",
			"oncompletetarget", this.gameObject));

		iTween.MoveTo (quitBtn, iTween.Hash("position", quitBtn.transform.localPosition+new Vector3(-700,0f,0f), 
			"time", 0.5f, 
			"islocal", true,
			"easetype", iTween.EaseType.easeInOutExpo));
		Global.g_playSound ("btn_click");

		// set the current pass num!
		Global.g_currPassNum = Global.g_currEnablePassNum;	
	}

	public void onSelectLevelClick() {
		Global.g_playSound ("btn_click");
		Application.LoadLevel("selectLevel");
	}

	public void onQuitClick() {
		// The database is closed before the app quits; the click sound is requested afterwards,
		// and in the editor Application.Quit does nothing.
		DBHandler.closeDB();
		Application.Quit ();
		Global.g_playSound ("btn_click");
	}

	public void updateBtnState() {
		Button musicBtnComp = GameObject.Find ("Canvas/Image/musicBtn").GetComponent<Button>();
		if (Global.g_sound) {
			musicBtnComp.image.sprite = (Resources.Load<Sprite> ("btn_music_on"));
		} else { 
			musicBtnComp.image.sprite = (Resources.Load<Sprite> ("btn_music_off"));
		}


	}

	public void OnSoundClick() {
		Button musicBtnComp = GameObject.Find ("Canvas/Image/musicBtn").GetComponent<Button>();
		// The new setting is saved before the sprite and music change, so it persists even if the
		// scene is left straight away.
		Global.g_sound = !Global.g_sound;
		Global.g_saveUserData ();

		if (Global.g_sound) {
			musicBtnComp.image.sprite = (Resources.Load<Sprite> ("btn_music_on"));
			Global.g_playBGMusic("start");
		} else {
			musicBtnComp.image.sprite = (Resources.Load<Sprite> ("btn_music_off"));
			Global.g_stopBGMusic ();
		}
		Global.g_playSound ("btn_click");
	}

	public void OnChangeLanguage () {

		
		// Flips only between CH and CH_TR; LAN_TYPE_EN also switches to CH.
		if (Global.g_languageType == MyLanguageType.LAN_TYPE_CH) {
			Global.g_languageType = MyLanguageType.LAN_TYPE_CH_TR;
		} else {
			Global.g_languageType = MyLanguageType.LAN_TYPE_CH;
		}

		// The old database is closed before LoadRes opens the other one, and then Start is
		// reloaded to rebuild the screen in the new language.
		DBHandler.closeDB ();
		LoadRes ();
		Application.LoadLevel("Start");
	}

	/// <summary>
	/// Called by the quit button's intro tween; when Global.g_dailyAddCoin returns true, it adds 50
	/// coins, saves, and animates the label.
	/// </summary>
	void checkDailyAddCoin() {

		// check date
		if (Global.g_dailyAddCoin ()) {
			// play money animation
			Global.g_playSound("money");

			Global.g_jinbiNum += 50;
			Global.g_saveUserData ();

			GameObject addCoinTxt = GameObject.Find("Canvas/Image/addCoinTxt");
			// The label is reset to (264, -309) each time and then rises 200 units to y = -109
			// over 2 seconds.
			addCoinTxt.transform.localPosition = new Vector3 (264, -309, 0);
			Vector3 dis = addCoinTxt.transform.localPosition + new Vector3(0,200,0);

			iTween.MoveTo (addCoinTxt, iTween.Hash("position", dis, 
				"time", 2f, 
				"islocal", true,
				"easetype", iTween.EaseType.easeInOutExpo,
				"oncomplete", "DisableAddCoinTxt",
				"oncompletetarget", this.gameObject));
		}
	}

	void DisableAddCoinTxt() {
		GameObject addCoinTxt = GameObject.Find("Canvas/Image/addCoinTxt");
		// The label is parked at x = -1000 rather than deactivated, because GameObject.Find
		// returns only active objects and the next reward must still be able to find it.
		addCoinTxt.transform.localPosition = new Vector3 (-1000, 0, 0);
	}
	/*
	 * 分享功能
	 */
	void share_click() {
		// Stores this scene's ShareSDK component in Global.g_ssdk, then calls Global.g_shareClick.
		GameObject image = GameObject.Find("Canvas/Image");
		Global.g_ssdk = image.GetComponent<cn.sharesdk.unity3d.ShareSDK>();
		Global.g_shareClick();
	}
}
