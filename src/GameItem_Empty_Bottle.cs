/*
 * Data holder for an inventory item's cursor, icons and tooltip.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GameItem_Empty_Bottle
{
	public Texture2D cursor;
	
	public Texture2D iconSel;
	
	public Texture2D icon;
	
	public object toolTip;
}
