/*
 * Makes this object an inventory pickup gated by youCanPickMeUp, which starts false. The
 * GameItem_Button_2 record from Awake is refreshed each frame from the inspector textures and
 * tooltip. An open-hand click while looked at gives the record to inv.pickUp and removes the
 * object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GameItem_Button_2
{
	public Texture2D cursor;
	
	public Texture2D iconSel;
	
	public Texture2D icon;
	
	public object toolTip;
}

[Serializable]
public class Button_2_Pickup : UnityEngine.MonoBehaviour
{
	public WhatAmILookingAt item;
	
	public InventoryScript inv;
	
	public CursorThing pickup;
	
	public Texture2D tempIcon;
	
	public Texture2D tempIconSel;
	
	public Texture2D tempcursor;
	
	public string tempToolTip = "This button used on the computer will reveal the second digit.";
	public bool youCanPickMeUp;
	public object item_button2;
	
	public virtual void Awake()
	{
		item_button2 = new GameItem_Button_2();
	}
	
	public virtual void Update()
	{
		RuntimeServices.SetProperty(item_button2, "icon", tempIcon);
		RuntimeServices.SetProperty(item_button2, "iconSel", tempIconSel);
		RuntimeServices.SetProperty(item_button2, "toolTip", tempToolTip);
		RuntimeServices.SetProperty(item_button2, "cursor", tempcursor);
		if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && inv.inventoryShown)
		{
			// Until youCanPickMeUp is true, the hand hint never shows and clicks do nothing.
			if (pickup.cursor.name == "HandCursorOpen" && youCanPickMeUp)
			{
				pickup.handCanHazButton2 = true;
				if (Input.GetMouseButton(0))
				{
					inv.pickUp(item_button2);
					UnityEngine.Object.Destroy(this.gameObject);
				}
			}
		}
		else
		{
			// Clears the hint when the player looks away or closes the inventory.
			pickup.handCanHazButton2 = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
