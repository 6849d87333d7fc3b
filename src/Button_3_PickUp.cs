/*
 * Makes this object an inventory pickup that becomes available once checkLockBox reports the lock
 * box open. The GameItem_Button_3 record built in Awake is refreshed every frame from the
 * inspector fields. On an open-hand click while looked at, the record goes to inv.pickUp and the
 * object is destroyed.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GameItem_Button_3
{
	public Texture2D cursor;
	
	public Texture2D iconSel;
	
	public Texture2D icon;
	
	public object toolTip;
}

[Serializable]
public class Button_3_PickUp : UnityEngine.MonoBehaviour
{
	public WhatAmILookingAt item;
	
	public InventoryScript inv;
	
	public CursorThing pickup;
	
	public lockbox checkLockBox;
	
	public Texture2D tempIcon;
	
	public Texture2D tempIconSel;
	
	public Texture2D tempcursor;
	
	public string tempToolTip = "This button used on the computer will reveal the third digit.";
	public bool youCanPickMeUp = true;
	public object item_button3;
	
	public virtual void Awake()
	{
		item_button3 = new GameItem_Button_3();
	}
	
	public virtual void Update()
	{
		// Because the record is typed as object, these fields are written through the Boo runtime
		// by name, so a wrong name shows up only when this line runs.
		RuntimeServices.SetProperty(item_button3, "icon", tempIcon);
		RuntimeServices.SetProperty(item_button3, "iconSel", tempIconSel);
		RuntimeServices.SetProperty(item_button3, "toolTip", tempToolTip);
		RuntimeServices.SetProperty(item_button3, "cursor", tempcursor);
		if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && inv.inventoryShown)
		{
			if (pickup.cursor.name == "HandCursorOpen" && checkLockBox.lockBoxOpen)
			{
				pickup.handCanHazButton3 = true;
				if (Input.GetMouseButton(0))
				{
					inv.pickUp(item_button3);
					UnityEngine.Object.Destroy(this.gameObject);
				}
			}
		}
		else
		{
			pickup.handCanHazButton3 = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
