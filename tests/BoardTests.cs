/*
 * These tests open level boards through Play's launch, clicks and option fills, then check the
 * grid, the selected entry (CiTiao), the cursor box, the cell sprites and the clue texts against
 * level 1's data. Level 1 has 一心一意 across row 0, 意气风发 down column 3 from (3,0), and 容光焕发 across
 * row 3 ending on the shared cell (3,3). Each test starts with Play.launch on a new persistent
 * data path, so saved progress carries over only through Play.relaunch inside one test. The last
 * test builds its own SQLite file to check how DBHandler turns table, passIndex and column values
 * into entries.
 */
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;
using UnityEngine;
using Xunit;

public class BoardTests {
	/// <summary>
	/// Play.get calls GetComponent on whatever GameObject.Find returns, so a cell that is not on
	/// the board throws here instead of giving null.
	/// </summary>
	static Box box (int x, int y) {
		return Play.get<Box> (Play.cell (x, y));
	}

	[Fact]
	public void ALevelOpensFromItsRows () {
		Play.launch ();
		Play.openLevel (1);
		Assert.NotNull (GameObject.Find (Play.cell (3, 3)));
		Assert.Null (GameObject.Find (Play.cell (1, 1)));
		Assert.Equal ("一心一意", Play.board.m_currSelectdCiTiao.ci);
		Assert.Equal (box (0, 0), Play.board.m_currCursorBox);
		Assert.Equal ("box0_sel", Play.sprite (Play.cell (3, 0)));
		Assert.Equal ("box0", Play.sprite (Play.cell (3, 1)));
		Assert.Equal ("横：只有一个心眼儿，没有别的考虑。", Play.text ("Canvas/game/hoTxt"));
		string options = string.Empty;
		// Split gives one more piece than there are separators, so 2 means exactly two 一 among the
		// 14 options, matching the two in 一心一意.
		for (int i = 0; i < 14; i++) {
			options += Play.text (Play.Options + i + "/Text");
		}
		Assert.Equal (2, options.Split ('一').Length - 1);
		Assert.Contains ("心", options);
		// (3,3) belongs to both 意气风发 and 容光焕发, which both end in 发, so it lists two parent
		// entries.
		Assert.Equal ("发", box (3, 3).m_okstr);
		Assert.Equal (2, box (3, 3).m_fatherCiTiaoList.Count);
		Assert.Equal (4, Play.board.m_currSelectdCiTiao.m_boxList.Count);

		// A cell set small in the inspector takes the small sprites.
		Play.board.m_cellTemplate.transform.Find ("box").GetComponent<Box> ().m_bSmall = true;
		// The copy is a new root named cell(Clone). It is activated so that GameObject.Find, which
		// follows active objects only, can reach its box.
		GameObject small = Object.Instantiate (Play.board.m_cellTemplate) as GameObject;
		small.SetActive (true);
		small.transform.Find ("box").GetComponent<Box> ().setSelectedState (true);
		Assert.Equal ("box1_sel", Play.sprite ("cell(Clone)/box"));
	}

	[Fact]
	public void ClickingACellSelectsItsEntryAndASharedCellSwitches () {
		Play.launch ();
		Play.openLevel (1);
		Play.click (Play.cell (0, 3));
		Assert.Equal ("容光焕发", Play.board.m_currSelectdCiTiao.ci);
		Assert.Equal ("box0", Play.sprite (Play.cell (0, 0)));
		// The click on the shared cell switches the selection from the across entry to the down
		// one, and the cursor goes to that entry's first cell, (3,0). Both clues stay shown.
		Play.click (Play.cell (3, 3));
		Assert.Equal ("意气风发", Play.board.m_currSelectdCiTiao.ci);
		Assert.Equal (box (3, 0), Play.board.m_currCursorBox);
		Assert.Equal ("横：只有一个心眼儿，没有别的考虑。", Play.text ("Canvas/game/hoTxt"));
		Assert.Equal ("纵：形容精神振奋，气概豪迈。", Play.text ("Canvas/game/ziTxt"));
	}

	[Fact]
	public void ARightEntryLocksAndAWrongOneClearsWithTheFalseTip () {
		Play.launch ();
		Play.openLevel (1);
		Play.fill ("一心一");
		Assert.Equal (box (3, 0), Play.board.m_currCursorBox);
		// Filling 意 completes row 0, which locks (3,0). The selection moves on to 意气风发, and the
		// cursor skips the already filled (3,0) to (3,1).
		Play.fill ("意");
		Assert.True (box (3, 0).m_bFinish);
		Assert.Equal ("box0_ok", Play.sprite (Play.cell (0, 0)));
		Assert.Equal ("意气风发", Play.board.m_currSelectdCiTiao.ci);
		Assert.Equal (box (3, 1), Play.board.m_currCursorBox);

		// Three picks that are not in 气风发 fill (3,1) to (3,3) wrongly. The down entry is cleared
		// except the locked 意, and option 13 is still shown afterwards.
		for (int i = 0; i < 3; i++) {
			Play.click (Play.option (o => "气风发".IndexOf (o) < 0));
		}
		Assert.Equal (string.Empty, box (3, 1).getText ());
		Assert.Equal ("意", box (3, 0).getText ());
		Assert.Equal (box (3, 1), Play.board.m_currCursorBox);
		Assert.NotNull (GameObject.Find (Play.Options + "13"));
		Transform falseTip = GameObject.Find ("Canvas/falseTip").transform;
		Assert.Equal (1, falseTip.localScale.x);
		// The false tip sits 2000 above the y of the grid cell holding (3,0).
		Assert.Equal (GameObject.Find (Play.cell (3, 0)).transform.parent.localPosition.y + 2000, falseTip.localPosition.y);
	}

	[Fact]
	public void ProgressIsSavedAndComesBack () {
		Play.launch ();
		Play.openLevel (1);
		Play.fill ("一心一意");
		// The relaunch keeps the same persistent data path, so the saved row comes back and the
		// next unfinished entry is selected.
		Play.relaunch ();
		Play.openLevel (1);
		Assert.True (box (1, 0).m_bFinish);
		Assert.Equal ("心", box (1, 0).getText ());
		Assert.Equal ("意气风发", Play.board.m_currSelectdCiTiao.ci);
	}

	[Fact]
	public void TheLastEntryOpensTheFinishScreenWithItsCountsAndNextGoesOn () {
		Play.launch ();
		Play.openLevel (1);
		string said = Play.output (Play.solveLevel1);
		Assert.Equal ("1", Play.text ("Canvas/gongxiTxt/passnumText"));
		Assert.Equal ("3", Play.text ("Canvas/numberCitiao"));
		Assert.Equal ("15", Play.text ("Canvas/numberShudu"));
		// These 18 coins are added to the 50 given at first launch, which makes 68. Level 1 prints
		// no ad line, but finishing level 2 requests an interstitial.
		Assert.Equal ("18", Play.text ("Canvas/numberJinbi"));
		Assert.Equal (-120, GameObject.Find ("Canvas/star1").transform.localPosition.x);
		Assert.Equal (50 + 18, Global.g_jinbiNum);
		Assert.Equal (2, Global.g_currEnablePassNum);
		Assert.DoesNotContain ("ad:", said);

		Play.click ("Canvas/nextBtn");
		Assert.Equal (2, Global.g_currPassNum);
		said = Play.output (() => {
			Play.fill ("画龙点睛");
			Play.fill ("石成金");
			Play.fill ("玉良言");
		});
		Assert.Contains ("ad: interstitial requested", said);
		Assert.Equal (3, Global.g_currEnablePassNum);

		// A solved level's cells are not restored: reopening level 1 shows it unsolved with its
		// first entry selected.
		Play.relaunch ();
		Play.openLevel (1);
		Assert.Equal ("一心一意", Play.board.m_currSelectdCiTiao.ci);
		Assert.False (box (0, 0).m_bFinish);
	}

	[Fact]
	public void ReplayingAnEarlierLevelUnlocksNothing () {
		Play.launch ();
		Global.g_currEnablePassNum = 5;
		Play.click ("Canvas/Image/StartBtn");
		Play.click ("Canvas/bookPage/book1");
		Play.click ("Canvas/levelPage/page/item(Clone)");
		Play.solveLevel1 ();
		Assert.Equal (5, Global.g_currEnablePassNum);
	}

	[Fact]
	public void TheStarsFollowTheTimeTaken () {
		Play.launch ();
		Play.openLevel (1);
		// A 61-second frame before solving lowers numberShudu from 15, as in the test above, to
		// 10.
		Host.frame (61);
		Play.solveLevel1 ();
		Assert.Equal ("10", Play.text ("Canvas/numberShudu"));
	}

	[Fact]
	public void CheckOKTellsRightWrongAndUnfinished () {
		Play.launch ();
		Play.openLevel (1);
		CiTiao across = Play.board.m_currSelectdCiTiao;
		CiTiao down = box (3, 0).m_fatherCiTiaoList [1];
		// checkOK gives -1 while cells are empty, 1 when right and 0 when wrong. A wrong entry
		// keeps the 意 locked by the right row and clears the rest.
		Assert.Equal (-1, across.checkOK ());
		string[] chars = { "一", "心", "一", "意" };
		for (int i = 0; i < 4; i++) {
			box (i, 0).setText (chars [i]);
		}
		Assert.Equal (1, across.checkOK ());
		Assert.True (box (3, 0).m_bFinish);
		foreach (int y in new[] { 1, 2, 3 }) {
			box (3, y).setText ("错");
		}
		Assert.Equal (0, down.checkOK ());
		Assert.False (down.m_bOK);
		Assert.Equal ("意", box (3, 0).getText ());
		Assert.Equal (string.Empty, box (3, 2).getText ());
	}

	[Fact]
	public void TheDatabaseRowsFollowTheirTableAndColumns () {
		Play.launch ();
		string file = Path.Combine (Application.persistentDataPath, "rules");
		using (SqliteConnection db = new SqliteConnection ("URI=file:" + file)) {
			db.Open ();
			// Each row is a table number, a passIndex, an ori and a startPos. The asserts below
			// show that level = (table - 1) * 100 + passIndex: data1/100 is level 100, data2/1 is
			// 101 and data3/1 is 201.
			object[][] rows = {
				new object[] { 1, 100, "H", "1,2;5,6" },
				new object[] { 2, 1, "V", "0,0" },
				new object[] { 3, 1, "v", "0,0" },
			};
			foreach (object[] row in rows) {
				SqliteCommand create = db.CreateCommand ();
				create.CommandText = "CREATE TABLE data" + row [0] + " (passIndex INTEGER, ci TEXT, mean TEXT, ori TEXT, startPos TEXT)";
				create.ExecuteNonQuery ();
				SqliteCommand insert = db.CreateCommand ();
				insert.CommandText = "INSERT INTO data" + row [0] + " VALUES (@index, '一二', ' 意 思 ', @ori, @pos)";
				insert.Parameters.AddWithValue ("@index", row [1]);
				insert.Parameters.AddWithValue ("@ori", row [2]);
				insert.Parameters.AddWithValue ("@pos", row [3]);
				insert.ExecuteNonQuery ();
			}
		}
		DBHandler.openDB ("rules");

		CiTiao level100 = DBHandler.createCiTiaoListByDBData (100) [0];
		// The spaces in ' 意 思 ' are dropped and 。 is added for tables 1 and 2. "1,2;5,6" yields
		// startPos (1,2), and "H" gives ori 0.
		Assert.Equal ("意思。", level100.mean);
		Assert.Equal (0, level100.ori);
		Assert.Equal (1, level100.startPos.x);
		Assert.Equal (2, level100.startPos.y);
		CiTiao level101 = DBHandler.createCiTiaoListByDBData (101) [0];
		Assert.Equal ("意思。", level101.mean);
		Assert.Equal (1, level101.ori);
		// Table 3 gives the mean without 。, and lowercase "v" gives ori 0 where "V" gave 1.
		CiTiao level201 = DBHandler.createCiTiaoListByDBData (201) [0];
		Assert.Equal ("意思", level201.mean);
		Assert.Equal (0, level201.ori);
		// Level 102 maps to data2 with passIndex 2, which has no row, so the list is empty.
		Assert.Empty (DBHandler.createCiTiaoListByDBData (102));
	}
}
