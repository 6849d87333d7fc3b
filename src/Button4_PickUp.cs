/*
 * Turns this object into an inventory item. Awake builds a GameItem_Button_4 record, and each
 * frame it is refreshed from the inspector fields. An open-hand click while looked at hands the
 * record to inv.pickUp, and the object is then destroyed.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GameItem_Button_4
{
	public Texture2D cursor;
	
	public Texture2D iconSel;
	
	public Texture2D icon;
	
	public object toolTip;
}

[Serializable]
public class Button4 : UnityEngine.MonoBehaviour
{
	public WhatAmILookingAt item;
	
	public InventoryScript inv;
	
	public CursorThing pickup;
	
	public bool check;
	
	public Texture2D tempIcon;
	
	public Texture2D tempIconSel;
	
	public Texture2D tempcursor;
	
	public string tempToolTip = "This button used on the computer will reveal the fourth digit.";
	public object item_button4;
	
	public virtual void Awake()
	{
		item_button4 = new GameItem_Button_4();
	}
	
	public virtual void Update()
	{
		// The record is typed as object, so its properties are set late-bound by name; repeating
		// this every frame keeps it in step with the inspector values.
		RuntimeServices.SetProperty(item_button4, "icon", tempIcon);
		RuntimeServices.SetProperty(item_button4, "iconSel", tempIconSel);
		RuntimeServices.SetProperty(item_button4, "toolTip", tempToolTip);
		RuntimeServices.SetProperty(item_button4, "cursor", tempcursor);
		if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && inv.inventoryShown)
		{
			if (pickup.cursor.name == "HandCursorOpen" && check)
			{
				pickup.handCanHazButton4 = true;
				if (Input.GetMouseButton(0))
				{
					inv.pickUp(item_button4);
					UnityEngine.Object.Destroy(this.gameObject);
				}
			}
		}
		else
		{
			// The hint is cleared only when the player looks away or the inventory is hidden; a
			// different cursor or a false check leaves it as it was.
			pickup.handCanHazButton4 = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
