/*
 * Lets the player pull a lever book while looking at this object with the inventory open and the
 * open-hand cursor. The pull animates the book, plays a sound, shows the grab cursor and swings
 * the safe hinge, and only then can the key be taken.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class BookCaseLeverScript : UnityEngine.MonoBehaviour
{
	public WhatAmILookingAt item;
	
	public InventoryScript inv;
	
	public CursorThing pickup;
	public Key3Script take;
	
	public GameObject book;
	public Transform safeHinge;
		public bool pull;

	public AudioClip leverPull;
	
	public virtual void Update()
	{
		if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && inv.inventoryShown)
		{
			if (pickup.cursor.name == "HandCursorOpen")
			{
				if (!pull)
				{
					pickup.handPullBookLever = true;
				}
			}
			if (Input.GetMouseButton(0) && pickup.cursor.name == "HandCursorOpen")
			{
				// GetMouseButton is true on every frame the button is held, but leverPlay sets
				// pull at once, so this block runs a single time.
				if (!pull)
				{
					leverPlay();
					audio.clip = leverPull;
					audio.Play();
					StartCoroutine(pickup.pickedUp());
				}
			}
		}
		else
		{
			pickup.handPullBookLever = false;
		}
	}
	
	public virtual void leverPlay()
	{
		book.animation.Play("BookLever");
		pull = true;
		StartCoroutine(safeOpen());
	}
	
    public virtual IEnumerator safeOpen()
	{
		int i = 0;
		// 100 steps of 0.6 degrees swing the hinge 60 degrees in total, and each wait lasts at
		// least one frame.
		while (i < 100)
		{
			safeHinge.Rotate(Vector3.down * 0.6f);
			yield return new WaitForSeconds(0.005f);
			i += 1;
		}
		take.canPickMeUp = true;
	}
	
	public virtual void Main()
	{
		book = GameObject.Find("LeverBook");
	}
}
