/*
 * Opens the key-1 cupboard when the key cursor is used on it with the inventory open. The selected
 * slot is emptied, the cursor hints reset, a sound plays and the hinge turns. Then cupboardOpened
 * is set, which Button_1_PickupScript checks.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Cupboard_Open_Key_1 : UnityEngine.MonoBehaviour
{
	public WhatAmILookingAt item;
	
	public InventoryScript inv;
	
	public CursorThing pickup;
	
	public Transform key1CupboardHinge;
	
	public bool cupboardOpened;
	
	public bool notMoving = true;

	public AudioClip cupboardSound;
	
	public virtual void Update()
	{
		if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && pickup.cursor.name == "KeyIcon1" && inv.inventoryShown)
		{
			pickup.key1CanOpenCupboard = true;
			if (Input.GetMouseButton(0) && !cupboardOpened && notMoving)
			{
				StartCoroutine(openDaCupboard());
			}
		}
		else
		{
			pickup.key1CanOpenCupboard = false;
		}
	}
	
	public virtual IEnumerator openDaCupboard()
	{
		// notMoving blocks a second coroutine while the mouse stays held during the swing.
		notMoving = false;
		inv.makeBlank(inv.selectedSlot);
		pickup.allFalse();
		audio.clip = cupboardSound;
		audio.Play();
		int i = 0;
		// 70 steps of 1 degree turn the door 70 degrees.
		while (i < 70)
		{
			key1CupboardHinge.Rotate(Vector3.down * 1);
			yield return new WaitForSeconds(0.005f);
			i += 1;
		}
		cupboardOpened = true;
	}
	
	public virtual void Main()
	{
	}
}
