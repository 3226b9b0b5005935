using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// 游戏主控: builds the board of level Global.g_currPassNum from its database rows, keeps the
/// selected entry, the cursor cell and the options, saves the level's progress and opens the finish
/// screen. Box finds it four parents up, OptBox three.
/// </summary>
public class GameCtrl : MonoBehaviour {
	// 用时（秒）: within the first 3 stars, within the second 2, else 1
	static float[] STAR_SECONDS = { 60f, 120f };
	const float BOX_SIZE = 90f;

	// The inactive cell template in the grid: a child "box" (Box, Button, Image, child "Text") and a child "Star".
	public GameObject m_cellTemplate;
	public OptBox[] m_optBoxList;
	public Text m_hoMeanTxt;
	public Text m_ziMeanTxt;

	public CiTiao m_currSelectdCiTiao;
	public Box m_currFocusedBox;
	public Box m_currCursorBox;

	private List<CiTiao> m_ciTiaoList;
	private float m_startTime;

	void Start () {
		m_startTime = Time.time;
		m_ciTiaoList = DBHandler.createCiTiaoListByDBData (Global.g_currPassNum);
		MapData map = createMapData ();

		GameObject[] cells = new GameObject[map.datastr.Length];
		int n = 0;
		for (int i = 0; i < map.datastr.Length; i++) {
			if (map.datastr [i] == ' ') {
				continue;
			}
			GameObject cell = Instantiate (m_cellTemplate) as GameObject;
			cell.name = string.Format ("{0},{1}", i % map.timuWidth, i / map.timuWidth);
			cell.transform.SetParent (m_cellTemplate.transform.parent);
			cell.transform.localPosition = map.dataPotList [n++];
			cell.SetActive (true);
			cell.transform.Find ("box").GetComponent<Box> ().m_okstr = map.datastr.Substring (i, 1);
			cells [i] = cell;
		}

		foreach (CiTiao ciTiao in m_ciTiaoList) {
			for (int k = 0; k < ciTiao.ci.Length; k++) {
				GameObject cell = cells [cellIndex (ciTiao, k, map.timuWidth)];
				ciTiao.m_boxList.Add (cell);
				cell.transform.Find ("box").GetComponent<Box> ().m_fatherCiTiaoList.Add (ciTiao);
			}
		}

		// 恢复进度; a finished level opens fresh
		string saved = PlayerPrefs.GetString (passKey (), string.Empty);
		if (saved.Length == m_ciTiaoList.Count && saved.Contains ("0")) {
			for (int i = 0; i < saved.Length; i++) {
				if (saved [i] == '1') {
					m_ciTiaoList [i].setOkState ();
				}
			}
		}

		foreach (CiTiao ciTiao in m_ciTiaoList) {
			if (!ciTiao.m_bOK) {
				setCurrSelectedCiTiao (ciTiao);
				ciTiao.handleSelect (this);
				break;
			}
		}
	}

	/// <summary>
	/// The grid's size and characters; ' ' marks a cell that no entry passes through.
	/// </summary>
	MapData createMapData () {
		MapData map = new MapData ();
		foreach (CiTiao ciTiao in m_ciTiaoList) {
			map.timuWidth = Mathf.Max (map.timuWidth, ciTiao.startPos.x + (ciTiao.ori == 0 ? ciTiao.ci.Length : 1));
			map.timuHeight = Mathf.Max (map.timuHeight, ciTiao.startPos.y + (ciTiao.ori == 0 ? 1 : ciTiao.ci.Length));
		}
		char[] data = new string (' ', map.timuWidth * map.timuHeight).ToCharArray ();
		foreach (CiTiao ciTiao in m_ciTiaoList) {
			for (int k = 0; k < ciTiao.ci.Length; k++) {
				data [cellIndex (ciTiao, k, map.timuWidth)] = ciTiao.ci [k];
			}
		}
		map.datastr = new string (data);

		map.dataPotList = new List<Vector3> ();
		for (int i = 0; i < data.Length; i++) {
			if (data [i] != ' ') {
				map.validNum++;
				map.dataPotList.Add (new Vector3 ((i % map.timuWidth - (map.timuWidth - 1) / 2f) * BOX_SIZE,
					((map.timuHeight - 1) / 2f - i / map.timuWidth) * BOX_SIZE, 0));
			}
		}
		return map;
	}

	// The k-th cell of the entry, in reading order.
	static int cellIndex (CiTiao ciTiao, int k, int width) {
		if (ciTiao.ori == 0) {
			return ciTiao.startPos.y * width + ciTiao.startPos.x + k;
		}
		return (ciTiao.startPos.y + k) * width + ciTiao.startPos.x;
	}

	string passKey () {
		return "pass" + Global.g_currPassNum;
	}

	/// <summary>
	/// The entry's 14 characters go on the options, all of them shown again.
	/// </summary>
	public void setCurrSelectedCiTiao (CiTiao ciTiao) {
		m_currSelectdCiTiao = ciTiao;
		for (int i = 0; i < m_optBoxList.Length; i++) {
			m_optBoxList [i].setText (ciTiao.m_optStrs.Substring (i, 1));
			m_optBoxList [i].gameObject.SetActive (true);
		}
	}

	public void setCursorToBox (Box box) {
		if (m_currCursorBox != null) {
			m_currCursorBox.setFocusState (false);
		}
		m_currCursorBox = box;
		box.setFocusState (true);
	}

	/// <summary>
	/// The across and down clues; the selected direction's is shown red.
	/// </summary>
	public void showCiTiaoMean (string hoStr, string ziStr, bool bHo) {
		Color selected = new Color (1.0f, 0.0f, 0.0f);
		Color normal = new Color (51.0f / 255.0f, 51.0f / 255.0f, 51.0f / 255.0f);
		m_hoMeanTxt.text = hoStr;
		m_ziMeanTxt.text = ziStr;
		m_hoMeanTxt.color = bHo ? selected : normal;
		m_ziMeanTxt.color = bHo ? normal : selected;
	}

	public void playSound (string name) {
		Global.g_playSound (name);
	}

	/// <summary>
	/// The cursor goes to the first unfinished empty cell of the selected entry, if there is one.
	/// </summary>
	public void moveCursorNext () {
		foreach (GameObject go in m_currSelectdCiTiao.m_boxList) {
			Box box = go.transform.Find ("box").GetComponent<Box> ();
			if (!box.m_bFinish && box.getText () == string.Empty) {
				setCursorToBox (box);
				return;
			}
		}
	}

	/// <summary>
	/// Selects the next unfinished entry after the current one, wrapping round.
	/// </summary>
	public void moveToNextUnselectedCiTiao () {
		int curr = m_ciTiaoList.IndexOf (m_currSelectdCiTiao);
		for (int i = 1; i <= m_ciTiaoList.Count; i++) {
			CiTiao next = m_ciTiaoList [(curr + i) % m_ciTiaoList.Count];
			if (!next.m_bOK) {
				m_currSelectdCiTiao.setSelectedState (false);
				setCurrSelectedCiTiao (next);
				next.handleSelect (this);
				return;
			}
		}
	}

	/// <summary>
	/// Called by name through iTween's oncomplete from OptBox.handleClick.
	/// </summary>
	private void OnFalseTipFinish () {
		GameObject falseTipGo = GameObject.Find ("Canvas/falseTip");
		falseTipGo.transform.localScale = new Vector3 (1, 1, 1);
		falseTipGo.transform.localPosition += new Vector3 (0, 2000, 0);
	}

	/// <summary>
	/// Saves which entries of this level are done, a '1' or '0' each.
	/// </summary>
	public void saveCurrPassData () {
		string state = string.Empty;
		foreach (CiTiao ciTiao in m_ciTiaoList) {
			state += ciTiao.m_bOK ? "1" : "0";
		}
		PlayerPrefs.SetString (passKey (), state);
		PlayerPrefs.Save ();
	}

	public bool bCheckFinish () {
		foreach (CiTiao ciTiao in m_ciTiaoList) {
			if (!ciTiao.m_bOK) {
				return false;
			}
		}
		return true;
	}

	public void showFinishDlg () {
		float seconds = Time.time - m_startTime;
		Global.t_citiaoNum = m_ciTiaoList.Count;
		Global.t_starNum = 3;
		foreach (float limit in STAR_SECONDS) {
			if (seconds > limit) {
				Global.t_starNum--;
			}
		}
		Application.LoadLevel ("finish");
	}
}
