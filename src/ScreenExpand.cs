/*
 * Resizes the attached RectTransform to a 720x1280 reference stretched along one axis to match the
 * screen's aspect ratio.
 */
using UnityEngine;

public class ScreenExpand : MonoBehaviour {

	void Start () {
		//获取屏幕宽高
		int width = Screen.width;
		int height = Screen.height;

		int expectWidht = 720;//想要的宽度
		int expectHeight = 1280;
		float fexpectscalew = (float)expectWidht / (float)expectHeight;
		float fscalew = (float)width / (float)height;
		// A 1440x1920 screen (0.75) gives width floor(1280*0.75)=960; a 1080x2400 screen (0.45)
		// gives height 1600.
		if(fexpectscalew < fscalew){//宽一定要特定数值，
			expectWidht = Mathf.FloorToInt(expectHeight * fscalew);
		}
		else if(fexpectscalew > fscalew){//高一定要特定数值
			expectHeight = Mathf.FloorToInt(expectWidht / fscalew);
		}

		RectTransform rt = transform as RectTransform;
		if(rt != null){
			rt.sizeDelta = new Vector2(expectWidht, expectHeight);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
