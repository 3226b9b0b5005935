/*
 * Colours four book buttons on start to show whether each is unlocked, then lets a click on an
 * unlocked book slide both panels left and set up the level panel for that book. A book at index i
 * is unlocked when Global.g_currEnablePassNum is greater than i*100. Start writes "enable" or
 * "disable" into each button's tag, and the click handlers read that tag back, so Start must run
 * before any click. Each handler passes LevelPage.Init the book index, 100, and the unlocked count
 * minus that book's offset.
 */
using UnityEngine;

public class BookPage : MonoBehaviour {
	public GameObject bookPage;
	public GameObject levelPage;
	// Use this for initialization
	void Start () {
		// i runs 0..3 and maps to children book1..book4. For example, with 150 unlocked, indices 0
		// and 1 pass (150 > 0, 150 > 100) and indices 2 and 3 do not (150 is not greater than
		// 200).
		for(int i=0; i<4; ++i){
			string str  = string.Format("book{0}",(i+1) );
			UnityEngine.UI.Button btn = bookPage.transform.FindChild(str).GetComponent<UnityEngine.UI.Button>();
			if(Global.g_currEnablePassNum > i*100){
				string fileName = string.Format("grade{0}_btn1",i);
				// Only indices 0 and 2 switch to a "_tr" sprite name when the language type is not
				// LAN_TYPE_CH. Indices 1 and 3 use the same sprite in every language.
				if(Global.g_languageType != MyLanguageType.LAN_TYPE_CH){
					if(i == 0 || i == 2){
						fileName = string.Format("grade{0}_btn1_tr",i);
					}
				}

				btn.image.sprite = Resources.Load<Sprite>(fileName);
				// The tag records the button's state; the click handlers compare against exactly
				// these strings.
				btn.tag = "enable";
			}else{
				string fileName = string.Format("grade{0}_dis_btn",i);
				if(Global.g_languageType != MyLanguageType.LAN_TYPE_CH){
					if(i == 0 || i == 2){
						fileName = string.Format("grade{0}_dis_btn_tr",i);
					}
				}

				btn.image.sprite = Resources.Load<Sprite>(fileName);
				btn.tag = "disable";
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void onBackClick(){
		Application.LoadLevel("Start");
	}

	public void onBookClick1(){
		UnityEngine.UI.Button button = bookPage.transform.FindChild("book1").GetComponent<UnityEngine.UI.Button>();
		// A locked book does nothing, so neither panel moves.
		if(button.tag == "disable")
			return;

		// The offset is added to the current local position, so both panels move together by -1200
		// on x over 0.5 seconds.
		iTween.MoveTo(bookPage, iTween.Hash("position", bookPage.transform.localPosition+new Vector3(-1200, 0, 0),"time", 0.5,"islocal",true,"easetype",iTween.EaseType.easeInOutExpo));
		iTween.MoveTo(levelPage, iTween.Hash("position", levelPage.transform.localPosition+new Vector3(-1200, 0, 0),"time", 0.5,"islocal",true,"easetype",iTween.EaseType.easeInOutExpo));
		
		LevelPage page = levelPage.transform.GetComponent<LevelPage>();
		
		// Book 1 gets the full count, which can be greater than 100 when later books are unlocked.
		int enableNum = Global.g_currEnablePassNum;
		page.Init(0, 100, enableNum);
	}

	public void onBookClick2(){
		UnityEngine.UI.Button button = bookPage.transform.FindChild("book2").GetComponent<UnityEngine.UI.Button>();
		if(button.tag == "disable")
			return;

		iTween.MoveTo(bookPage, iTween.Hash("position", bookPage.transform.localPosition+new Vector3(-1200, 0, 0),"time", 0.5,"islocal",true,"easetype",iTween.EaseType.easeInOutExpo));
		iTween.MoveTo(levelPage, iTween.Hash("position", levelPage.transform.localPosition+new Vector3(-1200, 0, 0),"time", 0.5,"islocal",true,"easetype",iTween.EaseType.easeInOutExpo));
		
		LevelPage page = levelPage.transform.GetComponent<LevelPage>();

		// The count is made relative to this book's start. For example, 150 unlocked gives 50; the
		// tag check ensures the total is above 100 here.
		int enableNum = Global.g_currEnablePassNum - 100;
		page.Init(1, 100, enableNum);
	}

	public void onBookClick3(){
		UnityEngine.UI.Button button = bookPage.transform.FindChild("book3").GetComponent<UnityEngine.UI.Button>();
		if(button.tag == "disable")
			return;

		iTween.MoveTo(bookPage, iTween.Hash("position", bookPage.transform.localPosition+new Vector3(-1200, 0, 0),"time", 0.5,"islocal",true,"easetype",iTween.EaseType.easeInOutExpo));
		iTween.MoveTo(levelPage, iTween.Hash("position", levelPage.transform.localPosition+new Vector3(-1200, 0, 0),"time", 0.5,"islocal",true,"easetype",iTween.EaseType.easeInOutExpo));
		
		LevelPage page = levelPage.transform.GetComponent<LevelPage>();

		int enableNum = Global.g_currEnablePassNum - 200;
		page.Init(2, 100, enableNum);
	}

	public void onBookClick4(){
		UnityEngine.UI.Button button = bookPage.transform.FindChild("book4").GetComponent<UnityEngine.UI.Button>();
		if(button.tag == "disable")
			return;

		iTween.MoveTo(bookPage, iTween.Hash("position", bookPage.transform.localPosition+new Vector3(-1200, 0, 0),"time", 0.5,"islocal",true,"easetype",iTween.EaseType.easeInOutExpo));
		iTween.MoveTo(levelPage, iTween.Hash("position", levelPage.transform.localPosition+new Vector3(-1200, 0, 0),"time", 0.5,"islocal",true,"easetype",iTween.EaseType.easeInOutExpo));
		
		LevelPage page = levelPage.transform.GetComponent<LevelPage>();
		
		int enableNum = Global.g_currEnablePassNum - 300;
		page.Init(3, 100, enableNum);
	}
}
