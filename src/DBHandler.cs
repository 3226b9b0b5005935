/*
 * Loads the puzzle word entries for one pass number from a local SQLite database. openDB must run
 * first. If persistent storage has no copy of the database yet, it copies one out of the app's
 * packaged assets, then opens the shared connection. createCiTiaoListByDBData queries that
 * connection, and closeDB closes it.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using System.Data;
using System.IO;
using System.Collections.Generic;


public class DBHandler
{
	/// <summary>
	/// Shared connection; null until the first openDB call, and closeDB closes it without setting
	/// it back to null.
	/// </summary>
	private static SQLiteHelper m_sql = null;

	public static void openDB (string DBName)
	{
		//注意DBName中也要加上文件后缀
		if (m_sql != null) {
			closeDB ();
		}

		string filepath = Application.persistentDataPath + "/" + DBName;
		if (!File.Exists (filepath)) {

			WWW loadDB = new WWW ("jar:file://" + Application.dataPath + "!/assets/" + DBName);
			bool cp = true;
			// Spins until the download completes, so the copy is on disk before the connection
			// below opens.
			while (cp) {
				if (loadDB.isDone) {
					File.WriteAllBytes (filepath, loadDB.bytes);
					cp = false;
				}
			}
		}
        
		m_sql = new SQLiteHelper ("URI=file:" + filepath);
	}

	public static void closeDB ()
	{

		// Requires a prior openDB; with m_sql still null this call throws.
		m_sql.CloseConnection ();
	}

	public static List<CiTiao> createCiTiaoListByDBData (int passNum)
	{

		// Passes are stored 100 per table: pass 100 maps to table data1 with row index 100, and
		// pass 101 maps to data2 with index 1.
		int page = ((passNum - 1) / 100) + 1;
		int index = passNum % 100;

		if (index == 0) {
			index = 100;
		}


		string tablename = string.Format ("data{0}", page);

		List<CiTiao> retCitiaoListA = new List<CiTiao> ();

		string condStr = "where passIndex=" + index.ToString ();
		SqliteDataReader reader = m_sql.ReadDataByWhere (tablename, condStr);
		while (reader.Read()) {

			CiTiao tmpCiTiao = new CiTiao ();
			tmpCiTiao.ci = reader.GetString (reader.GetOrdinal ("ci"));
			tmpCiTiao.mean = reader.GetString (reader.GetOrdinal ("mean"));
			tmpCiTiao.mean = Regex.Replace(tmpCiTiao.mean, @"\s", string.Empty);
			if ((page == 1) || (page == 2)) {
				tmpCiTiao.mean = tmpCiTiao.mean + "。";
			}

			string ori = reader.GetString(reader.GetOrdinal("ori"));
			if (ori == "V") {
				tmpCiTiao.ori = 1;
			} else {
				tmpCiTiao.ori = 0;
			}

			string startPosStr = reader.GetString (reader.GetOrdinal ("startPos"));
			MY_INT_POS tmpStartPos = new MY_INT_POS ();
			// Only the first x,y pair before any ';' becomes the start position.
			string[] strArrays = startPosStr.Split(new char[]{';'});
			string[] strArraysFirst = strArrays[0].Split(new char[]{','});
			tmpStartPos.x = System.Convert.ToInt32 (strArraysFirst[0]);
			tmpStartPos.y = System.Convert.ToInt32 (strArraysFirst[1]);

			tmpCiTiao.startPos = tmpStartPos;

			tmpCiTiao.genOptStrs ();
			retCitiaoListA.Add (tmpCiTiao);
		}
		reader.Close ();
        
		return retCitiaoListA;
	}

}
