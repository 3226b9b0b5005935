/*
 * Shows one level button as locked or unlocked; only unlocked ones, when clicked, store their pass
 * number in Global.g_currPassNum and load the loading scene.
 */
using UnityEngine;

using UnityEngine.UI;

public class SelectItem : MonoBehaviour {

	public Text txt;
	public int m_passNum;
	public bool m_benable;

	public void Init(int passNum, bool bLock)
	{
		Image icon = transform.GetComponent<Image>();

		if(bLock)
		{
			icon.sprite = Resources.Load<Sprite>("lock_level");
			m_benable = false;
		}
		else
		{
			icon.sprite = Resources.Load<Sprite>("unlock_level");
			// Locked buttons never get their number text.
			txt.text = passNum.ToString();
			m_benable = true;
		}

		m_passNum = passNum;
	}

	public void onClick(){
		if(m_benable)
		{
			Application.LoadLevel("loading");
			Global.g_currPassNum = m_passNum;
		}
		else
		{
			return;
		}

	}
}
