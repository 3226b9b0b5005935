/*
 * These tests check the book page opened by the start menu's StartBtn: which books and level items
 * are unlocked for a given g_currEnablePassNum, and that locked ones ignore clicks.
 */
using UnityEngine;
using Xunit;

public class BookPageTests {
	const string Item = "Canvas/levelPage/page/item(Clone)";

	static void openBooks (int enablePassNum) {
		Play.launch ();
		Global.g_currEnablePassNum = enablePassNum;
		Play.click ("Canvas/Image/StartBtn");
	}

	[Fact]
	public void BooksUnlockWithProgressAndBackReturnsToTheMenu () {
		openBooks (150);
		Assert.Equal ("grade0_btn1", Play.sprite ("Canvas/bookPage/book1"));
		Assert.Equal ("grade1_btn1", Play.sprite ("Canvas/bookPage/book2"));
		Assert.Equal ("grade2_dis_btn", Play.sprite ("Canvas/bookPage/book3"));
		Assert.Equal ("disable", GameObject.Find ("Canvas/bookPage/book4").tag);
		Play.click ("Canvas/bookPage/backBtn");
		Assert.NotNull (GameObject.Find ("Canvas/Image/StartBtn"));
	}

	[Fact]
	public void AnUnlockedBookListsItsLevelsAndALockedOneIgnoresClicks () {
		openBooks (150);
		Play.click ("Canvas/bookPage/book3");
		Assert.Null (GameObject.Find (Item));
		// Clicking a locked book leaves levelPage at x 1200. For book 2 it moves to 0.
		Assert.Equal (1200, GameObject.Find ("Canvas/levelPage").transform.localPosition.x);

		Play.click ("Canvas/bookPage/book2");
		Assert.Equal (0, GameObject.Find ("Canvas/levelPage").transform.localPosition.x);
		Assert.Equal ("101", Play.text (Item + "/Text"));
		// With 150 unlocked, item #50 of book 2 is unlocked and #51 locked. There is a #100 but no
		// #101, which fits levels 101 to 200.
		Assert.Equal ("unlock_level", Play.sprite (Item + "#50"));
		Assert.Equal ("lock_level", Play.sprite (Item + "#51"));
		Assert.NotNull (GameObject.Find (Item + "#100"));
		Assert.Null (GameObject.Find (Item + "#101"));
	}

	[Fact]
	public void AnUnlockedLevelOpensTheBoardAndALockedOneIgnoresClicks () {
		openBooks (2);
		Play.click ("Canvas/bookPage/book1");
		// Level 3 is locked when 2 are unlocked, so the page stays open. #2 then opens level 2.
		Play.click (Item + "#3");
		Assert.NotNull (GameObject.Find ("Canvas/levelPage"));
		Play.click (Item + "#2");
		Assert.Equal (2, Global.g_currPassNum);
		Assert.Equal ("横：比喻在关键处用几句话点明实质，使内容生动有力。", Play.text ("Canvas/game/hoTxt"));
	}
}
