/*
 * Represents one crossword entry: answer ci, clue mean, orientation ori and its letter boxes in
 * m_boxList. handleSelect highlights it, places the controller's cursor and shows the clues;
 * checkOK then compares the boxes' joined text with ci, locking them via setOkState or clearing
 * unfinished ones via setEmptyState. genOptStrs builds a shuffled 14-character option pool.
 */
using UnityEngine;
using System.Collections.Generic;

public class CiTiao {
	public string ci;
	public string mean;
	public int ori;
	public MY_INT_POS startPos;
	private bool m_bSelected;
	public List<GameObject> m_boxList;
	public string m_optStrs;
	public bool m_bOK;

	public CiTiao(){
		m_boxList = new List<GameObject>();
	}

	public void setSelectedState(bool selected){
		m_bSelected = selected;
		if(m_bSelected){
			for(int i = 0; i < m_boxList.Count; i++){
				GameObject go = m_boxList[i];
				Transform boxBg = go.transform.Find("box");
				Box box = boxBg.GetComponent<Box>();
				box.setSelectedState(true);
			}
		}
		else{
			// Deselecting also wipes unfinished boxes, discarding partly typed letters.
			for(int i = 0; i < m_boxList.Count; i++){
				GameObject go = m_boxList[i];
				Transform boxBg = go.transform.Find("box");
				Box box = boxBg.GetComponent<Box>();
				box.setSelectedState(false);
				if(!box.m_bFinish){
					box.setText(string.Empty);
				}
			}
		}
	}

	public void genOptStrs(){
		m_optStrs = string.Empty;
		string tmpStr = string.Empty;
		tmpStr = ci;

		// For a 4-character ci, cnt is 10 filler characters read consecutively from
		// Global.g_confuseStr at index, so that string must reach index + cnt.
		int cnt = 14 - ci.Length;
		int index = UnityEngine.Random.Range(0, 2000);//随机地方
		for(int i = 0; i < cnt; i++){
			tmpStr = tmpStr + Global.g_confuseStr.Substring(index + i, 1);
		}


		//乱序
		int strLen = tmpStr.Length;
		int[] randomIndex = new int[strLen];
		for(int i = 0; i < strLen; i++){
			randomIndex[i] = i;
		}
		// Shuffles the position array, then rebuilds m_optStrs by reading tmpStr in the shuffled
		// index order.
		Global.g_randomArr(ref randomIndex, strLen);
		for(int i = 0; i < strLen; i++){
			m_optStrs += tmpStr.Substring(randomIndex[i], 1);
		}
	}

	public void setOkState(){
		for(int i = 0; i < m_boxList.Count; i++){
			GameObject go = m_boxList[i];
			Transform boxBg = go.transform.Find("box");
			Box box = boxBg.GetComponent<Box>();
			box.setText(box.m_okstr);
			box.setOkState(true);
		}

		m_bOK = true;
	}

	public void setEmptyState(){
		for(int i = 0; i < m_boxList.Count; i++){
			GameObject go = m_boxList[i];
			Transform boxBg = go.transform.Find("box");
			Box box = boxBg.GetComponent<Box>();
			if(!box.m_bFinish){
				box.setText(string.Empty);
			}
		}
	}

	/// <summary>
	/// Returns 1 when the boxes spell ci, 0 when every box is filled but wrong (unfinished boxes
	/// are then cleared), and -1 as soon as an empty box is found.
	/// </summary>
	public int checkOK(){
		bool bFull = true;
		int ret = 0;
		string tmpOptStr = string.Empty;
		for(int i = 0; i < m_boxList.Count; i++){
			GameObject go = m_boxList[i];
			Transform boxBg = go.transform.Find("box");
			Box box = boxBg.GetComponent<Box>();

			//获取box文本
			string txt = box.getText();
			if(txt == string.Empty){
				bFull = false;
				break;
			}
			tmpOptStr += txt;
		}

		if(tmpOptStr == ci){
			ret = 1;
			setOkState();
		}
		else{
			if(bFull){
				setEmptyState();
				ret = 0;
			}
			else{
				ret = -1;
			}
		}
		m_bOK = (ret == 1) ? true : false;
		return ret;
	}

    public void handleSelect(GameCtrl gc){
		setSelectedState(true);

		//将cursor放置到对应的词条上
		for(int i = 0; i < m_boxList.Count; i++){
			GameObject go = m_boxList[i];
			Transform boxBg = go.transform.Find("box");
			Box box = boxBg.GetComponent<Box>();
			// The cursor goes to the first unfinished box; if there is none, the controller's
			// previous cursor box is kept and its entries supply the hint text.
			if(!box.m_bFinish){
				gc.setCursorToBox(box);
				break;
			}
		}

		string hoStr = string.Empty;
		string ziStr = string.Empty;
		string tmpMean = gc.m_currCursorBox.m_fatherCiTiaoList[0].mean;
		if(gc.m_currCursorBox.m_fatherCiTiaoList[0].ori == 0){
			hoStr = "横：" + tmpMean; 
		}
		else{
			ziStr = "纵：" + tmpMean;
		}

		// A box can belong to two crossing entries, so both hint strings may be filled, one per
		// orientation (ori 0 is horizontal).
		if(gc.m_currCursorBox.m_fatherCiTiaoList.Count > 1){
			if(gc.m_currCursorBox.m_fatherCiTiaoList[1].ori == 0){
				hoStr = "横：" + gc.m_currCursorBox.m_fatherCiTiaoList[1].mean; 
			}
			else{
				ziStr = "纵：" + gc.m_currCursorBox.m_fatherCiTiaoList[1].mean;
			}
		}
		
		bool bHo = false;
		if(gc.m_currSelectdCiTiao.ori == 0){
			bHo = true;
		}
        gc.showCiTiaoMean(hoStr, ziStr, bHo);
        
        gc.playSound("btn_click");
    }
}
