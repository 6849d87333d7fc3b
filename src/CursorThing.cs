/*
 * Draws a software cursor and hint overlays at the mouse while the inventory is shown, and locks
 * the hardware cursor otherwise. Interactive objects set the public hint flags from their Update,
 * and OnGUI reads them to choose overlays, so an overlay shows for as long as its owner leaves the
 * flag set. Other scripts test cursor.name to tell which tool is in use. pickedUp briefly shows
 * the closed hand and suppresses overlays, then allFalse resets the flags.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CursorThing : UnityEngine.MonoBehaviour
{
	public Texture2D openHand;
	
	public Texture2D closeHand;
	
	/// <summary>
	/// Current base cursor texture; other scripts test its name, such as HandCursorOpen, KeyIcon1
	/// or LighterIcon.
	/// </summary>
	public Texture2D cursor;
	
	/// <summary>
	/// Width in pixels of every drawn cursor texture; half of it offsets the rectangle so the
	/// texture is centred on the mouse.
	/// </summary>
	public int cursorSizeX = 80;
	
	public int cursorSizeY = 80;
	
	public InventoryScript inv;
	
	/// <summary>
	/// Overlay shared by the hand-related flags listed in OnGUI; it is drawn once however many of
	/// them are set.
	/// </summary>
	public Texture2D handCanHazCursor;
	
	public Texture2D canFillBottleActive;
	
	public Texture2D takeFillBottleActive;
	
	public Texture2D canWaterPlant;
	
	public Texture2D lighterActive;
	
	public Texture2D key1CanOpenCursor;
	
	public Texture2D key2CanOpenCursor;
	
	public Texture2D key3CanOpenCursor;
	
	public Texture2D key4CanOpenCursor;
	
	public Texture2D magActive;
	
	public Texture2D button1ActiveCursor;
	
	public Texture2D button2ActiveCursor;
	
	public Texture2D button3ActiveCursor;
	
	public Texture2D button4ActiveCursor;
	
	public bool haveButtonPointingAtThing;
	
	public bool handCanHaz;
	
	public bool canFillBottle;
	
	public bool filledBottle;
	
	public bool canUseWaterBottle;
	
	public bool handCanHazMagnet;
	
	public bool buttonOnMonitor1;
	
	public bool buttonOnMonitor2;
	
	public bool buttonOnMonitor3;
	
	public bool buttonOnMonitor4;
	
	public bool handCanHazKey1;
	
	public bool handCanHazKey2;
	
	public bool handCanHazKey3;
	
	public bool canMagKey;
	
	public bool handCanHazButton1;
	
	public bool handCanHazButton2;
	
	public bool handCanHazButton3;
	
	public bool handCanHazButton4;
	
	public bool handPullBookLever;
	
	public bool handCanEmptyBottle;
	
	public bool takeFillBottle;
	
	public bool key1CanOpenCupboard;
	
	public bool key3CanOpenLockBox;
	
	public bool key2CanOpenTrapdoor;
	
	public bool key4CanOpenCabinet;
	
	public bool handCanHazLighter;
	
	public bool canBurnFire;
	
	/// <summary>
	/// While true, OnGUI draws only the base cursor; pickedUp sets it and allFalse clears it.
	/// </summary>
	public bool handGrabOn;
	
	public virtual void Start()
	{
		// Hides the hardware cursor, since OnGUI draws its own.
		Screen.showCursor = false;
	}
	
	public virtual void OnGUI()
	{
		if (inv.inventoryShown)
		{
			// Unlocks the hardware cursor so the mouse can move over the inventory; the else
			// branch locks it again when the inventory is hidden.
			Screen.lockCursor = false;
			// Integer halving gives the offset: with the default 80, the 80 by 80 rectangle starts
			// 40 pixels left of and above the mouse, in GUI coordinates.
			GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX / 2, Event.current.mousePosition.y - cursorSizeY / 2, cursorSizeX, cursorSizeY), cursor);
			if (!handGrabOn)
			{
				// Overlays are drawn after the base cursor, so they lie on top; when several flags
				// hold, each one is drawn and later ones cover earlier ones.
				if (handCanHazKey1 || handCanHazKey2 || handCanHazKey3 || handCanHazButton1 || handCanHazButton2 || handCanHazButton3 || handCanHazButton4 || handPullBookLever || handCanEmptyBottle || filledBottle || handCanHazLighter || handCanHazMagnet)
				{
					GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX / 2, Event.current.mousePosition.y - cursorSizeY / 2, cursorSizeX, cursorSizeY), handCanHazCursor);
				}
				if (key1CanOpenCupboard)
				{
					GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX / 2, Event.current.mousePosition.y - cursorSizeY / 2, cursorSizeX, cursorSizeY), key1CanOpenCursor);
				}
				if (key2CanOpenTrapdoor)
				{
					GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX / 2, Event.current.mousePosition.y - cursorSizeY / 2, cursorSizeX, cursorSizeY), key2CanOpenCursor);
				}
				if (key3CanOpenLockBox)
				{
					GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX / 2, Event.current.mousePosition.y - cursorSizeY / 2, cursorSizeX, cursorSizeY), key3CanOpenCursor);
				}
				if (key4CanOpenCabinet)
				{
					GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX / 2, Event.current.mousePosition.y - cursorSizeY / 2, cursorSizeX, cursorSizeY), key4CanOpenCursor);
				}
				if (buttonOnMonitor1)
				{
					GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX / 2, Event.current.mousePosition.y - cursorSizeY / 2, cursorSizeX, cursorSizeY), button1ActiveCursor);
				}
				if (buttonOnMonitor2)
				{
					GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX / 2, Event.current.mousePosition.y - cursorSizeY / 2, cursorSizeX, cursorSizeY), button2ActiveCursor);
				}
				if (buttonOnMonitor3)
				{
					GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX / 2, Event.current.mousePosition.y - cursorSizeY / 2, cursorSizeX, cursorSizeY), button3ActiveCursor);
				}
				if (buttonOnMonitor4)
				{
					GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX / 2, Event.current.mousePosition.y - cursorSizeY / 2, cursorSizeX, cursorSizeY), button4ActiveCursor);
				}
				if (canFillBottle)
				{
					GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX / 2, Event.current.mousePosition.y - cursorSizeY / 2, cursorSizeX, cursorSizeY), canFillBottleActive);
				}
				if (canUseWaterBottle)
				{
					GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX / 2, Event.current.mousePosition.y - cursorSizeY / 2, cursorSizeX, cursorSizeY), canWaterPlant);
				}
				if (canBurnFire)
				{
					GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX / 2, Event.current.mousePosition.y - cursorSizeY / 2, cursorSizeX, cursorSizeY), lighterActive);
				}
				if (canMagKey)
				{
					GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX / 2, Event.current.mousePosition.y - cursorSizeY / 2, cursorSizeX, cursorSizeY), magActive);
				}
			}
		}
		else
		{
			Screen.lockCursor = true;
		}
	}
	
	/// <summary>
	/// Shows the closed hand for half a second, then sets cursor to openHand whatever it was
	/// before, and clears the hints.
	/// </summary>
	public virtual IEnumerator pickedUp()
	{
		handGrabOn = true;
		cursor = closeHand;
		yield return new WaitForSeconds(0.5f);
		cursor = openHand;
		allFalse();
	}
	
    /// <summary>
    /// Clears handGrabOn and the interaction flags, including every flag OnGUI reads, so no overlay
    /// remains until an owner sets its flag again.
    /// </summary>
    public virtual void allFalse()
	{
		key2CanOpenTrapdoor = false;
		haveButtonPointingAtThing = false;
		key1CanOpenCupboard = false;
		handGrabOn = false;
		canFillBottle = false;
		takeFillBottle = false;
		filledBottle = false;
		handCanHazMagnet = false;
		handCanHazKey1 = false;
		handCanHazKey2 = false;
		handCanHazKey3 = false;
		canMagKey = false;
		handCanHazButton1 = false;
		handCanHazButton2 = false;
		handCanHazButton3 = false;
		handCanHazButton4 = false;
		handPullBookLever = false;
		key3CanOpenLockBox = false;
		handCanEmptyBottle = false;
		canUseWaterBottle = false;
		handCanHazLighter = false;
		canBurnFire = false;
		key4CanOpenCabinet = false;
		buttonOnMonitor1 = false;
		buttonOnMonitor2 = false;
		buttonOnMonitor3 = false;
		buttonOnMonitor4 = false;
	}
	
	public virtual void Main()
	{
	}
}
