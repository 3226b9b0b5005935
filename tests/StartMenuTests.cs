/*
 * These tests check the start menu after Play.launch: the script chosen from the system language,
 * the music and its saved on/off flag, the daily coins, and the buttons that open levels, the book
 * page, the other database, quitting and outside services. Service calls are read back from
 * captured console output.
 */
using System;
using System.IO;
using I2.Loc;
using UnityEngine;
using Xunit;

public class StartMenuTests {
	[Fact]
	public void OpeningTheMenuFollowsTheScriptAndTheSavedSoundFlag () {
		Play.launch (SystemLanguage.ChineseTraditional);
		Assert.Equal (MyLanguageType.LAN_TYPE_CH_TR, Global.g_languageType);
		// A traditional launch leaves a file named tzds_tr in the persistent data folder.
		Assert.True (File.Exists (Path.Combine (Application.persistentDataPath, "tzds_tr")));
		Assert.Equal ("Chinese (Traditional)", LocalizationManager.CurrentLanguage);
		Assert.Equal ("select1_tr", Play.sprite ("Canvas/Image/StartBtn"));
		Assert.Equal ("btn_lan_tr", Play.sprite ("Canvas/Image/lanBtn"));
		AudioSource music = Global.g_audioManager.GetComponent<AudioSource> ();
		Assert.True (music.isPlaying);
		Assert.Equal ("start", music.clip.name);

		Play.click ("Canvas/Image/musicBtn");
		// The muted state is saved, so after relaunch the sound stays off and the music is not
		// playing.
		Play.relaunch ();
		Assert.False (Global.g_sound);
		Assert.Equal ("btn_music_off", Play.sprite ("Canvas/Image/musicBtn"));
		Assert.False (Global.g_audioManager.GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void TheDailyBonusIsGivenOnceADayAndSaved () {
		Play.launch ();
		Assert.Equal (50, Global.g_jinbiNum);
		// A second launch on the same day and data path does not add the bonus again.
		Play.relaunch ();
		Assert.Equal (50, Global.g_jinbiNum);
	}

	[Fact]
	public void TheMusicButtonTurnsSoundOffAndOn () {
		Play.launch ();
		AudioSource music = Global.g_audioManager.GetComponent<AudioSource> ();
		Play.click ("Canvas/Image/musicBtn");
		Assert.False (Global.g_sound);
		Assert.False (music.isPlaying);
		Assert.Equal ("btn_music_off", Play.sprite ("Canvas/Image/musicBtn"));
		Play.click ("Canvas/Image/musicBtn");
		Assert.True (music.isPlaying);
		Assert.Equal ("btn_music_on", Play.sprite ("Canvas/Image/musicBtn"));
	}

	[Fact]
	public void SwitchingTheScriptOpensTheOtherDatabase () {
		Play.launch ();
		Play.click ("Canvas/Image/lanBtn");
		Assert.Equal ("btn_lan_tr", Play.sprite ("Canvas/Image/lanBtn"));
		Assert.Equal ("quit1_tr", Play.sprite ("Canvas/Image/QuitBtn"));
		Assert.Equal ("Chinese (Traditional)", LocalizationManager.CurrentLanguage);
		// After switching script, Continue shows the clue in traditional characters from the other
		// database.
		Play.click ("Canvas/Image/ContinueBtn");
		Assert.Equal ("横：只有一個心眼兒，沒有別的考慮。", Play.text ("Canvas/game/hoTxt"));
	}

	[Fact]
	public void ContinueOpensTheFurthestUnlockedLevel () {
		Play.launch ();
		Global.g_currEnablePassNum = 2;
		// Continue opens the level numbered g_currEnablePassNum, here 2.
		Play.click ("Canvas/Image/ContinueBtn");
		Assert.Equal (2, Global.g_currPassNum);
		Assert.Equal ("横：比喻在关键处用几句话点明实质，使内容生动有力。", Play.text ("Canvas/game/hoTxt"));
	}

	[Fact]
	public void SelectLevelOpensTheBookPage () {
		Play.launch ();
		Play.click ("Canvas/Image/StartBtn");
		Assert.NotNull (GameObject.Find ("Canvas/bookPage/book1"));
	}

	[Fact]
	public void QuitClosesTheDatabaseAndEndsTheProgram () {
		Play.launch ();
		Play.click ("Canvas/Image/QuitBtn");
		Assert.True (Host.quit);
		// Once quit has closed the database, reading entries throws.
		Assert.ThrowsAny<Exception> (() => DBHandler.createCiTiaoListByDBData (1));
	}

	[Fact]
	public void RateShareAndMoreAppsGoThroughTheirServices () {
		Play.launch ();
		string said = Play.output (() => {
			Play.click ("Canvas/Image/rateBtn");
			Play.click ("Canvas/Image/shareBtn");
			Play.click ("Canvas/Image/moreBtn");
		});
		// Rate opens the store page for bundleIdentifier, share prints the localized text, and
		// more apps searches by companyName.
		Assert.Contains ("open url: market://details?id=" + Application.bundleIdentifier, said);
		Assert.Contains ("share: 一起来猜成语吧！", said);
		Assert.Contains ("open url: market://search?q=pub:" + Application.companyName, said);
	}
}
