/*
 * Makes this object a pickup that becomes available once the key-1 cupboard is open. The
 * GameItem_Button_1 record made in Awake receives the inspector textures and tooltip each frame.
 * An open-hand click while looked at passes the record to inv.pickUp and destroys the object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GameItem_Button_1
{
	public Texture2D cursor;
	
	public Texture2D iconSel;
	
	public Texture2D icon;
	
	public object toolTip;
}

[Serializable]
public class Button_1_PickupScript : UnityEngine.MonoBehaviour
{
	public WhatAmILookingAt item;
	
	public InventoryScript inv;
	
	public CursorThing pickup;
	
	public Cupboard_Open_Key_1 check;
	
	public Texture2D tempIcon;
	
	public Texture2D tempIconSel;
	
	public Texture2D tempcursor;
	
	public string tempToolTip = "This button used on the computer will reveal the first digit.";
	public bool youCanPickMeUp = true;
	public object item_button1;
	
	public virtual void Awake()
	{
		item_button1 = new GameItem_Button_1();
	}
	
	public virtual void Update()
	{
		RuntimeServices.SetProperty(item_button1, "icon", tempIcon);
		RuntimeServices.SetProperty(item_button1, "iconSel", tempIconSel);
		RuntimeServices.SetProperty(item_button1, "toolTip", tempToolTip);
		RuntimeServices.SetProperty(item_button1, "cursor", tempcursor);
		if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && inv.inventoryShown)
		{
			// check.cupboardOpened turns true only after Cupboard_Open_Key_1 finishes turning the
			// door.
			if (pickup.cursor.name == "HandCursorOpen" && check.cupboardOpened)
			{
				pickup.handCanHazButton1 = true;
				if (Input.GetMouseButton(0))
				{
					inv.pickUp(item_button1);
					// Destroying the object ends this Update, so the item cannot be picked up a
					// second time.
					UnityEngine.Object.Destroy(this.gameObject);
				}
			}
		}
		else
		{
			pickup.handCanHazButton1 = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
