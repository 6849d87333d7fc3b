/*
 * A serializable holder for an item's icons, cursor and tooltip.
 */
using System;
using UnityEngine;

[System.Serializable]
public class blankItem
{
	public Texture2D icon;

	public Texture2D iconSel;

	public Texture2D cursor;

	public string toolTip = string.Empty;
}
