/*
 * A plain data holder for a hand item's cursor, icons and tooltip.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GameItem_Hand
{
	public Texture2D cursor;

	public Texture2D icon;

	public Texture2D iconSel;

	public string toolTip = string.Empty;
}
