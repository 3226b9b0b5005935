/*
 * Pairs an integer x and y as a plain value type.
 */
using UnityEngine;

public struct MY_INT_POS
{
	public int x;
	public int y;
}
