/*
 * Handles a tap on one letter option: it writes the letter into the controller's cursor box, then
 * rechecks every entry that box belongs to. A solved entry saves progress and may end the level; a
 * filled but wrong selected entry flashes an error tip and is reselected; an incomplete entry
 * advances the cursor. Afterwards a solved selected entry moves focus onward and a sound plays.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptBox : MonoBehaviour {
	private bool m_selected;
	private string m_picName;	//picname
	public OptBox(){
		m_picName = "box0";
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void setSelectedState(bool sel){
		m_selected = sel;
	}

    public void handleClick(){
        // The GameCtrl is found three levels up the transform hierarchy, so this button must sit
        // at that depth.
        GameCtrl gc = transform.parent.parent.parent.GetComponent<GameCtrl>();
        if(gc.m_currCursorBox.m_bFinish){
            return;
        }

        //放置选项字
        gc.m_currCursorBox.setOptBox(this);//将当前光标的box字框设置为选中的字

        //检查该光标box所属的词条是否已成功，
        bool bShake = false;
        bool bCanexchange = false;
        bool bOk = false;
		for(int i = 0; i < gc.m_currCursorBox.m_fatherCiTiaoList.Count; i++){
			//获取词条状态
			int ret = gc.m_currCursorBox.m_fatherCiTiaoList[i].checkOK();
			if(ret == 1){
				bOk = true;
                
				//保存进度
				gc.saveCurrPassData();
				
				if(gc.bCheckFinish()){
					gc.showFinishDlg();
					// Returning here skips the remaining entries, cursor moves and sound.
					return;
				}
			}
			else if(ret == 0){
				//当前词条集合选中的词条来判断，当前是否应该摇晃
				if(gc.m_currSelectdCiTiao == gc.m_currCursorBox.m_fatherCiTiaoList[i]){
					//显示错误提示字样
					GameObject falseTipGo = GameObject.Find("Canvas/falseTip");
					falseTipGo.transform.localPosition = gc.m_currSelectdCiTiao.m_boxList[0].transform.localPosition;
					iTween.ScaleTo(falseTipGo, iTween.Hash("x", 2, "y", 2, 
					                                       "time", 0.3f, 
					                                       "easetype", iTween.EaseType.spring, 
					                                       "oncomplete", "OnFalseTipFinish",
					                                      "oncompletetarget", gc.gameObject));

					bShake = true; 
				}
			}
			else if(ret == -1){
				bCanexchange = true;
			}
		}

		//选项交换
		if(bShake){// 如果摇晃则重新选中当前词条
			gc.setCurrSelectedCiTiao(gc.m_currSelectdCiTiao);
			gc.m_currSelectdCiTiao.handleSelect(gc);
		}
		else if(bCanexchange){
			gc.m_currCursorBox.setOptBox(this);
			gc.moveCursorNext();
		}

		//如果当前选中的词条已经ok了，则切换到下一个未成功的词条
		if(gc.m_currSelectdCiTiao.m_bOK){
			gc.moveToNextUnselectedCiTiao();
		}

		//提示是否成功的音效
		if(bOk){
			Global.g_playSound("ok");
		}
		else{
			Global.g_playSound("btn_click");
		}
    }
    
    public void loadPic(string s){
        Button bt = transform.GetComponent<Button>();
		bt.image.sprite = Resources.Load<Sprite>(s);
    }

	public void setText(string s){
		Text txt = transform.Find("Text").GetComponent<Text>();
		// Text colour is forced to opaque white each time.
		txt.color = new Color(1,1,1,1);
		txt.text = s;
	}

	public string getText(){
		Text txt = transform.Find("Text").GetComponent<Text>();
		return txt.text;
	}
}
