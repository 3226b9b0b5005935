/*
 * Three language choices numbered 0 to 2 by implicit increments.
 */
using UnityEngine;

public enum MyLanguageType
{
	LAN_TYPE_CH = 0,
	LAN_TYPE_CH_TR,
	LAN_TYPE_EN
};
