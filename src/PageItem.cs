/*
 * Fills one level-select page: Init clones the prefabItem template once per pass number in datas,
 * unlocking only the first enableNum.
 */
using UnityEngine;
using System.Collections.Generic;

public class PageItem : MonoBehaviour
{
	public SelectItem prefabItem;

	private int m_pageIndex;
	List<SelectItem> listItem;

	public PageItem(){
		listItem = new List<SelectItem>();
	}

	public void Init(int pageIndex, List<int> datas, int enableNum)
	{
		m_pageIndex = pageIndex;

		int cnt = datas.Count;
		for(int i = 0; i < cnt; i++){
			// With 10 entries and enableNum 3, items 0-2 are open and 3-9 locked.
			if(i < enableNum){
				listItem.Add(CreateItem(datas[i], false));
			}
			else{
				listItem.Add(CreateItem(datas[i], true));
			}
		}
	}

	SelectItem CreateItem(int passNum, bool bLock)
	{
		GameObject itemGo = Instantiate(prefabItem.gameObject) as GameObject;
		itemGo.SetActive(true);
		// Clones share the template's parent and reset scale and position.
		itemGo.transform.SetParent(prefabItem.transform.parent);
		itemGo.transform.localScale = Vector3.one;
		itemGo.transform.localPosition = Vector3.zero;
		SelectItem item = itemGo.GetComponent<SelectItem>();
		item.Init(passNum, bLock);
		return item;
	}
}
