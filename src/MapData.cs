/*
 * Bundles two integer sizes, a data string, a count and Vector3 points.
 */
using UnityEngine;
using System.Collections.Generic;

public struct MapData
{
	public int timuHeight;
	public int timuWidth;
	public string datastr;
	public int validNum;
	public List<Vector3> dataPotList;
}
