/*
 * Lets the player take a bottle from the scene. Awake creates the item, and each frame its icons,
 * cursor and tooltip are filled from this component's fields. When this object is the one being
 * looked at, the inventory is shown and the cursor is the open hand, a held left button passes the
 * item to the inventory and destroys this object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class EmptyBottlePickUp : MonoBehaviour
{
	public WhatAmILookingAt item;

	public InventoryScript inv;

	public CursorThing pickup;

	public Texture2D tempIcon;

	public Texture2D tempIconSel;

	public Texture2D tempcursor;

	public string tempToolTip = "An empty bottle, maybe I can put something inside it.";

	public bool youCanPickMeUp = true;

	public object item_emptyBottle;

	public virtual void Awake()
	{
		// Awake runs before the first Update, so the item exists before its properties are set
		// there.
		item_emptyBottle = new GameItem_Empty_Bottle();
	}

	public virtual void Update()
	{
		RuntimeServices.SetProperty(item_emptyBottle, "icon", tempIcon);
		RuntimeServices.SetProperty(item_emptyBottle, "iconSel", tempIconSel);
		RuntimeServices.SetProperty(item_emptyBottle, "toolTip", tempToolTip);
		RuntimeServices.SetProperty(item_emptyBottle, "cursor", tempcursor);
		if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && inv.inventoryShown)
		{
			if (pickup.cursor.name == "HandCursorOpen")
			{
				pickup.handCanEmptyBottle = true;
				if (Input.GetMouseButton(0))
				{
					inv.pickUp(item_emptyBottle);
					Destroy(gameObject);
				}
			}
		}
		else
		{
			// Only this branch clears the flag, so it keeps its value while looking here with any
			// other cursor.
			pickup.handCanEmptyBottle = false;
		}
	}

	public virtual void Main()
	{
	}
}
