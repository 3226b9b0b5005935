/*
 * Runs the level-complete screen when it starts. It shows the finished pass number and slides the
 * word, star and coin reward labels and the earned stars into view. It also works out the coin
 * reward and banks it, unlocks the next pass if needed, saves user data and sometimes shows an ad.
 * OnNext then moves on to the following pass.
 */
using UnityEngine;
using System.Collections;

public class FinishDlg : MonoBehaviour
{
	private float lastTime;
	private float curTime;

	// Use this for initialization
	void Start ()
	{
		// record the time when the finish starts
		lastTime = Time.time;

		// show the passnum
		GameObject passnumGameObj = GameObject.Find ("Canvas/gongxiTxt/passnumText");
		UnityEngine.UI.Text val0 = passnumGameObj.GetComponent<UnityEngine.UI.Text>();
		val0.text = Global.g_currPassNum.ToString();        

		// show the citiaoprize 
		GameObject citiaoGameObj = GameObject.Find ("Canvas/numberCitiao");
		GameObject shuduGameObj = GameObject.Find ("Canvas/numberShudu");
		GameObject jinbiGameObj = GameObject.Find ("Canvas/numberJinbi");

		GameObject star1GameObj = GameObject.Find ("Canvas/star1");
		GameObject star2GameObj = GameObject.Find ("Canvas/star2");
		GameObject star3GameObj = GameObject.Find ("Canvas/star3"); 

		// Each reward label slides 550 units left in local space, starting at 0.5, 1.0 and 1.5
		// seconds, so they arrive one after another.
		Vector3 tmpPos0 = citiaoGameObj.transform.localPosition + new Vector3(-550,0,0);
		Hashtable h0 = iTween.Hash("position",tmpPos0,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutExpo);
		h0.Add("delay", 0.5f);
		iTween.MoveTo(citiaoGameObj,h0);

		Vector3 tmpPos1 = shuduGameObj.transform.localPosition + new Vector3(-550,0,0);
		Hashtable h1 = iTween.Hash("position",tmpPos1,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutExpo);
		h1.Add("delay", 1.0f);
		iTween.MoveTo(shuduGameObj,h1);

		Vector3 tmpPos2 = jinbiGameObj.transform.localPosition + new Vector3(-550,0,0);
		Hashtable h2 = iTween.Hash("position",tmpPos2,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutExpo);
		h2.Add("delay", 1.5f);
		iTween.MoveTo(jinbiGameObj,h2);

		// Only as many stars slide in (650 units left, no delay) as Global.t_starNum awards, so
		// zero stars leaves all three in place.
		if (Global.t_starNum >= 1) {
			Vector3 tmpPos11 = star1GameObj.transform.localPosition + new Vector3 (-650, 0, 0);
			Hashtable h11 = iTween.Hash ("position", tmpPos11, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutExpo);
			iTween.MoveTo (star1GameObj, h11);
		}

		if (Global.t_starNum >= 2) {
			Vector3 tmpPos12 = star2GameObj.transform.localPosition + new Vector3 (-650, 0, 0);
			Hashtable h12 = iTween.Hash ("position", tmpPos12, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutExpo);
			iTween.MoveTo (star2GameObj, h12);
		}

		if (Global.t_starNum >= 3) {
			Vector3 tmpPos13 = star3GameObj.transform.localPosition + new Vector3 (-650, 0, 0);
			Hashtable h13 = iTween.Hash ("position", tmpPos13, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutExpo);
			iTween.MoveTo (star3GameObj, h13);
		}

		UnityEngine.UI.Text val1 = citiaoGameObj.GetComponent<UnityEngine.UI.Text>();
		val1.text = Global.t_citiaoNum.ToString();

		UnityEngine.UI.Text val2 = shuduGameObj.GetComponent<UnityEngine.UI.Text>();
		val2.text = (Global.t_starNum * 5).ToString ();

		// Coins are one per word plus five per star: 12 words and 3 stars give 12 plus 15, for 27
		// coins.
		Global.t_currJinbi = Global.t_citiaoNum + Global.t_starNum * 5;

		UnityEngine.UI.Text val3 = jinbiGameObj.GetComponent<UnityEngine.UI.Text>();
		val3.text = Global.t_currJinbi.ToString();

		// check the enablepassnum and currpassnum first, increase the enablepassnum if needed;
		if (Global.g_currPassNum == Global.g_currEnablePassNum) {

			// Finishing the furthest unlocked pass unlocks the next one; replaying an earlier pass
			// changes nothing.
			Global.g_currEnablePassNum++;
		} 

		Global.g_jinbiNum += Global.t_currJinbi;

		// Saves after the unlock and coin total are updated, so both are in the saved data.
		Global.g_saveUserData ();

        // The ad shows when the counter reads 1, 6, 11 and so on, which is one finish in every
        // five.
        if (Global.t_adsRequestNum % 5 == 1)
        {
            Global.g_popCPAD();
        }
        Global.t_adsRequestNum++;
       
		Global.g_playBGMusic ("finish_bg");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void OnNext(){
		// Moves to the following pass whether or not the check above unlocked it, then loads the
		// scene named loading.
		Global.g_currPassNum ++;
		UnityEngine.Application.LoadLevel ("loading");
	}
}
