/*
 * Drives one answer cell: its sprite, tint, text, and the option placed into it. Awake fixes the
 * three sprite names from m_bSmall. setFocusState, setSelectedState and setOkState all respect
 * m_bFinish, and the ok sprite overrides the others. A click moves and scales the shared
 * "Canvas/focus" object, then records this cell on the GameCtrl four parents up. It also moves the
 * selection to the first unfinished CiTiao listed in m_fatherCiTiaoList that is not already
 * selected. setOptBox and clearOptBox move an OptBox's text into the cell and hide or restore that
 * OptBox.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Box : MonoBehaviour {
	private bool m_bFocused;
	private bool m_selected;
	public bool m_bFinish;

	private string m_picName;
	private string m_selectedPicName;
	private string m_okPicName;
	public string m_okstr;
	public bool m_bSmall;
	
	public OptBox m_optBox;

	public List<CiTiao> m_fatherCiTiaoList = new List<CiTiao>();
	
	/// <summary>
	/// The names are chosen once here, so m_bSmall must already be set before Awake runs; changing
	/// it later does not switch the sprites.
	/// </summary>
	void Awake(){
		if(m_bSmall){
			m_picName = "box1";
			m_selectedPicName = "box1_sel";
			m_okPicName = "box1_ok";
		}else{
			m_picName = "box0";
			m_selectedPicName = "box0_sel";
			m_okPicName = "box0_ok";
		}
	}
	
	// Use this for initialization
	void Start () {
		// Expects a sibling named "Star" with a ParticleSystem under the same parent.
		ParticleSystem castParticle = base.transform.parent.Find("Star").GetComponent<ParticleSystem>();
		castParticle.Pause();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// iTween calls this on this object when the focus scale animation finishes. It restores unit
	/// scale and shifts the focus object 2000 units up.
	/// </summary>
	private void OnFocusFinish(){
		UnityEngine.Debug.Log("nnnnnnnnnnnnnn");
		GameObject focusObject = GameObject.Find("Canvas/focus");
		focusObject.transform.localScale = new Vector3(1, 1, 1);
		focusObject.transform.localPosition += new Vector3(0, 2000, 0);
	}
	
	public void setFocusState(bool focused){
		m_bFocused = focused;

		// A finished cell keeps its tint, although m_bFocused is still recorded.
		if(m_bFinish)
			return ;

		if(m_bFocused){
			UnityEngine.UI.Button button = transform.GetComponent<UnityEngine.UI.Button>();

			button.image.color = new Color(200.0f/255.0f, 200.0f/255.0f, 200.0f/255.0f);
		}
		else{
			UnityEngine.UI.Button button = transform.GetComponent<UnityEngine.UI.Button>();
			button.image.color = new Color(1.0f, 1.0f, 1.0f);
		}
	}
	
	public void setSelectedState(bool sel){
		m_selected = sel;
		
		// When finished, the ok sprite wins whatever sel is.
		if(!m_bFinish){
			if(m_selected){
				loadPic(m_selectedPicName);
			}else{
				loadPic(m_picName);
			}
		}else{
			loadPic(m_okPicName);
		}
	}
	
	public void setOkState(bool bOK){
		m_bFinish = bOK;
		if(m_bFinish){
			loadPic(m_okPicName);
		}
		else{
			loadPic(m_picName);
			UnityEngine.UI.Button button = transform.GetComponent<UnityEngine.UI.Button>();
			// Setting the tint back to white here matters because setFocusState returns early
			// while the cell is finished and cannot clear it.
			button.image.color = new Color(1.0f, 1.0f, 1.0f);
		}
	}
	
	public void handleClick(){
		GameObject focusObject = GameObject.Find("Canvas/focus");
		focusObject.transform.localPosition = base.gameObject.transform.parent.localPosition;

		// Scales the focus object to 3 over 0.3 seconds, then calls OnFocusFinish on this cell's
		// own object.
		iTween.ScaleTo(focusObject, iTween.Hash("x", 3, "y", 3, "time", 0.3, "easetype", iTween.EaseType.linear, "oncomplete", "OnFocusFinish", "oncompletetarget", base.gameObject));

		GameCtrl game = base.transform.parent.parent.parent.parent.GetComponent<GameCtrl>();
		CiTiao currCiTiao = game.m_currSelectdCiTiao;
		game.m_currFocusedBox = this;
		// Skips finished entries and the already-selected one, and stops at the first match. If
		// every unfinished entry is the current one, the selection is left unchanged.
		for(int i=0; i<m_fatherCiTiaoList.Count; ++i){
			if(!m_fatherCiTiaoList[i].m_bOK){

				if(game.m_currSelectdCiTiao != m_fatherCiTiaoList[i])
				{
					game.setCurrSelectedCiTiao(m_fatherCiTiaoList[i]);
					break;
				}
			}
		}
		// A changed selection deselects the previous one. An unchanged non-null selection returns
		// before handleSelect runs.
		if(currCiTiao != null && game.m_currSelectdCiTiao != currCiTiao){
			currCiTiao.setSelectedState(false);
		}else if(currCiTiao != null && game.m_currSelectdCiTiao == currCiTiao){
			return ;
		}

		game.m_currSelectdCiTiao.handleSelect(game);
	}
	
	public void loadPic(string s){
		UnityEngine.UI.Button button = transform.GetComponent<UnityEngine.UI.Button>();
		button.image.sprite = Resources.Load<Sprite>(s);
	}
	
	public void setText(string s){
		UnityEngine.UI.Text textComponent = transform.Find("Text").GetComponent<UnityEngine.UI.Text>();
		// The text colour is a fixed dark grey (51/255 per channel).
		textComponent.color = new Color(51.0f/255.0f, 51.0f/255.0f, 51.0f/255.0f, 1.0f);
		textComponent.text = s;
	}
	
	public string getText(){
		UnityEngine.UI.Text textComponent = transform.Find("Text").GetComponent<UnityEngine.UI.Text>();
		return textComponent.text;
	}

	public void setOptBox(OptBox optBox){
		m_optBox = optBox;
		setText(m_optBox.getText());
		// setOptBox hides the option after copying its text; clearOptBox shows it again and does
		// nothing when no option is held.
		m_optBox.gameObject.SetActive(false);
	}

	public void clearOptBox(){
		if(m_optBox != null){
			m_optBox.gameObject.SetActive(true);
			setText (string.Empty);
			m_optBox = null;
		}
	}
}
