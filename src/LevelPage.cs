using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 关卡页: lists a book's levels through its PageItem.
/// </summary>
public class LevelPage : MonoBehaviour {
	public PageItem pageItem;

	/// <summary>
	/// Lists count levels from bookIndex*100+1 on; the first enableNum of them are unlocked.
	/// </summary>
	public void Init(int bookIndex, int count, int enableNum) {
		List<int> datas = new List<int>();
		for (int i = 0; i < count; i++) {
			datas.Add(bookIndex * 100 + i + 1);
		}
		pageItem.Init(bookIndex, datas, enableNum);
	}
}
