/*
 * Keeps a twelve-slot inventory bar for a Unity first-person controller and draws it with
 * immediate-mode GUI while the E key has it toggled open. Every slot holds an object that is read
 * dynamically for icon, iconSel, toolTip and cursor members. Awake fills the slots with blank
 * items, puts the hand item into slot 0 through pickUp, and highlights slot 0. The inv fields and
 * the static t strings are per-slot display caches; assign, pickUp, initialInvSetup and the button
 * handlers refresh them from inventorySpace. While the bar is open, OnGUI turns off mouse look,
 * movement and the camera component, and it turns them back on once the bar closes.
 */
using UnityEngine;
using System.Collections;

public class InventoryScript : MonoBehaviour {

	/// <summary>
	/// Flipped only by Update on each E press; OnGUI reads it on every GUI event to choose which
	/// branch runs.
	/// </summary>
	public bool inventoryShown;
	public MouseLook mouseScriptToggle;
	public CharacterMotor charMove;
	public CleanCamera cameraClean;
	/// <summary>
	/// Receives the selected slot's cursor texture and the handGrabOn flag, and its pickedUp
	/// coroutine is started on every pickUp call.
	/// </summary>
	public CursorThing pickup;
	
	/// <summary>
	/// tempBlankIcon also marks a slot as free: pickUp compares each slot's icon against it, so a
	/// real item that uses this same texture would count as empty and be overwritten.
	/// </summary>
	public Texture2D tempBlankIcon;
	public Texture2D tempBlankIconSel;
	public Texture2D tempBlankCursor;
	public string tempBlankToolTip = "Empty..nothing is here.";
	
	/// <summary>
	/// Texture drawn on button N, kept in step with inventorySpace[N]; it holds iconSel for the
	/// highlighted slot and icon for the rest.
	/// </summary>
	public Texture2D inv0;
	public Texture2D inv1;
	public Texture2D inv2;
	public Texture2D inv3;
	public Texture2D inv4;
	public Texture2D inv5;
	public Texture2D inv6;
	public Texture2D inv7;
	public Texture2D inv8;
	public Texture2D inv9;
	public Texture2D inv10;
	public Texture2D inv11;
	
	/// <summary>
	/// Index of the slot last clicked in the bar. Awake, makeBlank and initialInvSetup do not set
	/// it, so it keeps its value when the highlight jumps back to slot 0.
	/// </summary>
	public int selectedSlot;
	
	/// <summary>
	/// Static, so every instance of this script shares one list. It is created with twelve null
	/// entries; before Awake replaces them, any dynamic member read on a slot throws.
	/// </summary>
	public static ArrayList inventorySpace = new ArrayList(new object[12]);
	
	public AudioClip pickUpSound;
	
	/// <summary>
	/// Keeps the pickup sound silent for the hand item that Awake stores; pickUp clears it after
	/// its first call.
	/// </summary>
	public bool firstPickup = true;
	
	/// <summary>
	/// Tooltip text for slot N, passed to GUIContent so that Unity fills GUI.tooltip when the mouse
	/// is over that button. Like inventorySpace, these are static and shared.
	/// </summary>
	public static string t0 = string.Empty;
	public static string t1 = string.Empty;
	public static string t2 = string.Empty;
	public static string t3 = string.Empty;
	public static string t4 = string.Empty;
	public static string t5 = string.Empty;
	public static string t6 = string.Empty;
	public static string t7 = string.Empty;
	public static string t8 = string.Empty;
	public static string t9 = string.Empty;
	public static string t10 = string.Empty;
	public static string t11 = string.Empty;
	
	/// <summary>
	/// The hand item that Awake builds and stores in the first free slot, which is slot 0 after the
	/// blanks are filled in.
	/// </summary>
	public object item_Hand;
	
	public Texture2D temphandIcon;
	public Texture2D temphandIconSel;
	public Texture2D temphandCursor;
	public string temphandToolTip = "When the hand is selected you can pick up things!";
	// Use this for initialization
	public void Awake (){
		// Slot objects only need icon, iconSel, toolTip and cursor members; a slot object missing
		// any of them throws a runtime binder exception at the first dynamic read.
		item_Hand = new GameItem_Hand();
		// Every slot gets its own blankItem so that later writes to one slot's members do not
		// change the others.
		for (int x = 0; x<12;x++){
			inventorySpace[x] = new blankItem();
			((dynamic)inventorySpace[x]).icon = tempBlankIcon;
			((dynamic)inventorySpace[x]).iconSel = tempBlankIconSel;
			((dynamic)inventorySpace[x]).toolTip = tempBlankToolTip;
			((dynamic)inventorySpace[x]).cursor = tempBlankCursor;
		}
		// Copies the blank icons and tooltips into the caches; pickUp changes only the one slot it
		// fills, so without this call slots 1 to 11 would keep their starting values.
		assign();
		((dynamic)item_Hand).icon = temphandIcon;
		((dynamic)item_Hand).iconSel = temphandIconSel;
		((dynamic)item_Hand).toolTip = temphandToolTip;
		((dynamic)item_Hand).cursor = temphandCursor;
		 // Order matters: the hand's textures must be set before pickUp, which tests and copies
		 // icon. Trace: slot 0 icon equals tempBlankIcon, the hand is stored there, inv0 becomes
		 // temphandIcon, t0 becomes temphandToolTip, and the loop stops.
		 pickUp(item_Hand);
		 // Runs after pickUp so that slot 0 already holds the hand: inv0 becomes temphandIconSel
		 // and the cursor becomes temphandCursor.
		 initialInvSetup();
	}
	// Update is called once per frame
	public void Update (){
		// GetKeyDown is true for a single frame per press, so holding E toggles once rather than
		// every frame.
		if (Input.GetKeyDown(KeyCode.E)){
			if (!inventoryShown){
				inventoryShown = true;
			}else 
			inventoryShown = false;
		}
	}
	
	/// <summary>
	/// OnGUI can run more than once per frame (layout, repaint, input), so the enable, disable and
	/// switch calls below are made again on each of those events, not only when the bar opens or
	/// closes.
	/// </summary>
	public void OnGUI (){
		if (inventoryShown){
			mouseScriptToggle.enabled = false;
			charMove.enabled = false;
			cameraClean.switchOff();
					
			// Bar 70 pixels high along the bottom edge. Button N is 60 by 60 at x = 10 + 65 * N,
			// so slot 11 sits at x = 725.
			GUI.Box (new Rect(0,Screen.height-70,Screen.width,69), "");
			// Each button handler resets all twelve caches to the plain icon and then gives only
			// the clicked slot its iconSel texture, so exactly one slot looks highlighted.
			if (GUI.Button(new Rect(10,Screen.height-65,60,60), new GUIContent(inv0, t0))){
				inv0 = ((dynamic)inventorySpace[0]).iconSel;
				inv1 = ((dynamic)inventorySpace[1]).icon;
				inv2 = ((dynamic)inventorySpace[2]).icon;
				inv3 = ((dynamic)inventorySpace[3]).icon;
				inv4 = ((dynamic)inventorySpace[4]).icon;
				inv5 = ((dynamic)inventorySpace[5]).icon;
				inv6 = ((dynamic)inventorySpace[6]).icon;
				inv7 = ((dynamic)inventorySpace[7]).icon;
				inv8 = ((dynamic)inventorySpace[8]).icon;
				inv9 = ((dynamic)inventorySpace[9]).icon;
				inv10 = ((dynamic)inventorySpace[10]).icon;
				inv11 = ((dynamic)inventorySpace[11]).icon;
				// The mouse cursor follows the selected slot's item: the hand cursor for slot 0,
				// the blank cursor for an empty slot.
				pickup.cursor = ((dynamic)inventorySpace[0]).cursor;
				selectedSlot = 0;
			}
			if (GUI.Button(new Rect(75,Screen.height-65,60,60), new GUIContent(inv1, t1))){
				inv0 = ((dynamic)inventorySpace[0]).icon;
				inv1 = ((dynamic)inventorySpace[1]).iconSel;
				inv2 = ((dynamic)inventorySpace[2]).icon;
				inv3 = ((dynamic)inventorySpace[3]).icon;
				inv4 = ((dynamic)inventorySpace[4]).icon;
				inv5 = ((dynamic)inventorySpace[5]).icon;
				inv6 = ((dynamic)inventorySpace[6]).icon;
				inv7 = ((dynamic)inventorySpace[7]).icon;
				inv8 = ((dynamic)inventorySpace[8]).icon;
				inv9 = ((dynamic)inventorySpace[9]).icon;
				inv10 = ((dynamic)inventorySpace[10]).icon;
				inv11 = ((dynamic)inventorySpace[11]).icon;
				pickup.cursor = ((dynamic)inventorySpace[1]).cursor;
				selectedSlot = 1;
			}
			if (GUI.Button(new Rect(140,Screen.height-65,60,60), new GUIContent(inv2, t2))){
				inv0 = ((dynamic)inventorySpace[0]).icon;
				inv1 = ((dynamic)inventorySpace[1]).icon;
				inv2 = ((dynamic)inventorySpace[2]).iconSel;
				inv3 = ((dynamic)inventorySpace[3]).icon;
				inv4 = ((dynamic)inventorySpace[4]).icon;
				inv5 = ((dynamic)inventorySpace[5]).icon;
				inv6 = ((dynamic)inventorySpace[6]).icon;
				inv7 = ((dynamic)inventorySpace[7]).icon;
				inv8 = ((dynamic)inventorySpace[8]).icon;
				inv9 = ((dynamic)inventorySpace[9]).icon;
				inv10 = ((dynamic)inventorySpace[10]).icon;
				inv11 = ((dynamic)inventorySpace[11]).icon;
				pickup.cursor = ((dynamic)inventorySpace[2]).cursor;
				selectedSlot = 2;
			}
			if (GUI.Button(new Rect(205,Screen.height-65,60,60), new GUIContent(inv3, t3))){
				inv0 = ((dynamic)inventorySpace[0]).icon;
				inv1 = ((dynamic)inventorySpace[1]).icon;
				inv2 = ((dynamic)inventorySpace[2]).icon;
				inv3 = ((dynamic)inventorySpace[3]).iconSel;
				inv4 = ((dynamic)inventorySpace[4]).icon;
				inv5 = ((dynamic)inventorySpace[5]).icon;
				inv6 = ((dynamic)inventorySpace[6]).icon;
				inv7 = ((dynamic)inventorySpace[7]).icon;
				inv8 = ((dynamic)inventorySpace[8]).icon;
				inv9 = ((dynamic)inventorySpace[9]).icon;
				inv10 = ((dynamic)inventorySpace[10]).icon;
				inv11 = ((dynamic)inventorySpace[11]).icon;
				pickup.cursor = ((dynamic)inventorySpace[3]).cursor;
				selectedSlot = 3;
			}
			if (GUI.Button(new Rect(270,Screen.height-65,60,60), new GUIContent(inv4, t4)))
			{
				inv0 = ((dynamic)inventorySpace[0]).icon;
				inv1 = ((dynamic)inventorySpace[1]).icon;
				inv2 = ((dynamic)inventorySpace[2]).icon;
				inv3 = ((dynamic)inventorySpace[3]).icon;
				inv4 = ((dynamic)inventorySpace[4]).iconSel;
				inv5 = ((dynamic)inventorySpace[5]).icon;
				inv6 = ((dynamic)inventorySpace[6]).icon;
				inv7 = ((dynamic)inventorySpace[7]).icon;
				inv8 = ((dynamic)inventorySpace[8]).icon;
				inv9 = ((dynamic)inventorySpace[9]).icon;
				inv10 = ((dynamic)inventorySpace[10]).icon;
				inv11 = ((dynamic)inventorySpace[11]).icon;
				pickup.cursor = ((dynamic)inventorySpace[4]).cursor;
				selectedSlot = 4;
			}
			if (GUI.Button(new Rect(335,Screen.height-65,60,60), new GUIContent(inv5, t5)))
			{
				inv0 = ((dynamic)inventorySpace[0]).icon;
				inv1 = ((dynamic)inventorySpace[1]).icon;
				inv2 = ((dynamic)inventorySpace[2]).icon;
				inv3 = ((dynamic)inventorySpace[3]).icon;
				inv4 = ((dynamic)inventorySpace[4]).icon;
				inv5 = ((dynamic)inventorySpace[5]).iconSel;
				inv6 = ((dynamic)inventorySpace[6]).icon;
				inv7 = ((dynamic)inventorySpace[7]).icon;
				inv8 = ((dynamic)inventorySpace[8]).icon;
				inv9 = ((dynamic)inventorySpace[9]).icon;
				inv10 = ((dynamic)inventorySpace[10]).icon;
				inv11 = ((dynamic)inventorySpace[11]).icon;
				pickup.cursor = ((dynamic)inventorySpace[5]).cursor;
				selectedSlot = 5;
			}
			if (GUI.Button(new Rect(400,Screen.height-65,60,60), new GUIContent(inv6, t6))){
				inv0 = ((dynamic)inventorySpace[0]).icon;
				inv1 = ((dynamic)inventorySpace[1]).icon;
				inv2 = ((dynamic)inventorySpace[2]).icon;
				inv3 = ((dynamic)inventorySpace[3]).icon;
				inv4 = ((dynamic)inventorySpace[4]).icon;
				inv5 = ((dynamic)inventorySpace[5]).icon;
				inv6 = ((dynamic)inventorySpace[6]).iconSel;
				inv7 = ((dynamic)inventorySpace[7]).icon;
				inv8 = ((dynamic)inventorySpace[8]).icon;
				inv9 = ((dynamic)inventorySpace[9]).icon;
				inv10 = ((dynamic)inventorySpace[10]).icon;
				inv11 = ((dynamic)inventorySpace[11]).icon;
				pickup.cursor = ((dynamic)inventorySpace[6]).cursor;
				selectedSlot = 6;
			}
			if (GUI.Button(new Rect(465,Screen.height-65,60,60), new GUIContent(inv7, t7))){
				inv0 = ((dynamic)inventorySpace[0]).icon;
				inv1 = ((dynamic)inventorySpace[1]).icon;
				inv2 = ((dynamic)inventorySpace[2]).icon;
				inv3 = ((dynamic)inventorySpace[3]).icon;
				inv4 = ((dynamic)inventorySpace[4]).icon;
				inv5 = ((dynamic)inventorySpace[5]).icon;
				inv6 = ((dynamic)inventorySpace[6]).icon;
				inv7 = ((dynamic)inventorySpace[7]).iconSel;
				inv8 = ((dynamic)inventorySpace[8]).icon;
				inv9 = ((dynamic)inventorySpace[9]).icon;
				inv10 = ((dynamic)inventorySpace[10]).icon;
				inv11 = ((dynamic)inventorySpace[11]).icon;
				pickup.cursor = ((dynamic)inventorySpace[7]).cursor;
				selectedSlot = 7;
				
			}
			if (GUI.Button(new Rect(530,Screen.height-65,60,60), new GUIContent(inv8, t8))){
				inv0 = ((dynamic)inventorySpace[0]).icon;
				inv1 = ((dynamic)inventorySpace[1]).icon;
				inv2 = ((dynamic)inventorySpace[2]).icon;
				inv3 = ((dynamic)inventorySpace[3]).icon;
				inv4 = ((dynamic)inventorySpace[4]).icon;
				inv5 = ((dynamic)inventorySpace[5]).icon;
				inv6 = ((dynamic)inventorySpace[6]).icon;
				inv7 = ((dynamic)inventorySpace[7]).icon;
				inv8 = ((dynamic)inventorySpace[8]).iconSel;
				inv9 = ((dynamic)inventorySpace[9]).icon;
				inv10 = ((dynamic)inventorySpace[10]).icon;
				inv11 = ((dynamic)inventorySpace[11]).icon;
				pickup.cursor = ((dynamic)inventorySpace[8]).cursor;
				selectedSlot = 8;
			}
			if (GUI.Button(new Rect(595,Screen.height-65,60,60), new GUIContent(inv9, t9))){
				inv0 = ((dynamic)inventorySpace[0]).icon;
				inv1 = ((dynamic)inventorySpace[1]).icon;
				inv2 = ((dynamic)inventorySpace[2]).icon;
				inv3 = ((dynamic)inventorySpace[3]).icon;
				inv4 = ((dynamic)inventorySpace[4]).icon;
				inv5 = ((dynamic)inventorySpace[5]).icon;
				inv6 = ((dynamic)inventorySpace[6]).icon;
				inv7 = ((dynamic)inventorySpace[7]).icon;
				inv8 = ((dynamic)inventorySpace[8]).icon;
				inv9 = ((dynamic)inventorySpace[9]).iconSel;
				inv10 = ((dynamic)inventorySpace[10]).icon;
				inv11 = ((dynamic)inventorySpace[11]).icon;
				pickup.cursor = ((dynamic)inventorySpace[9]).cursor;
				selectedSlot = 9;
			}
			if (GUI.Button(new Rect(660,Screen.height-65,60,60), new GUIContent(inv10, t10))){
				inv0 = ((dynamic)inventorySpace[0]).icon;
				inv1 = ((dynamic)inventorySpace[1]).icon;
				inv2 = ((dynamic)inventorySpace[2]).icon;
				inv3 = ((dynamic)inventorySpace[3]).icon;
				inv4 = ((dynamic)inventorySpace[4]).icon;
				inv5 = ((dynamic)inventorySpace[5]).icon;
				inv6 = ((dynamic)inventorySpace[6]).icon;
				inv7 = ((dynamic)inventorySpace[7]).icon;
				inv8 = ((dynamic)inventorySpace[8]).icon;
				inv9 = ((dynamic)inventorySpace[9]).icon;
				inv10 = ((dynamic)inventorySpace[10]).iconSel;
				inv11 = ((dynamic)inventorySpace[11]).icon;
				pickup.cursor = ((dynamic)inventorySpace[10]).cursor;
				selectedSlot = 10;
			}
			if (GUI.Button(new Rect(725,Screen.height-65,60,60), new GUIContent(inv11, t11))){
				inv0 = ((dynamic)inventorySpace[0]).icon;
				inv1 = ((dynamic)inventorySpace[1]).icon;
				inv2 = ((dynamic)inventorySpace[2]).icon;
				inv3 = ((dynamic)inventorySpace[3]).icon;
				inv4 = ((dynamic)inventorySpace[4]).icon;
				inv5 = ((dynamic)inventorySpace[5]).icon;
				inv6 = ((dynamic)inventorySpace[6]).icon;
				inv7 = ((dynamic)inventorySpace[7]).icon;
				inv8 = ((dynamic)inventorySpace[8]).icon;
				inv9 = ((dynamic)inventorySpace[9]).icon;
				inv10 = ((dynamic)inventorySpace[10]).icon;
				inv11 = ((dynamic)inventorySpace[11]).iconSel;
				pickup.cursor = ((dynamic)inventorySpace[11]).cursor;
				selectedSlot = 11;
			}
		}else {
			// Runs on every GUI event while the bar is closed, so other code that disables these
			// components is undone on the next GUI event.
			mouseScriptToggle.enabled = true;
			charMove.enabled = true;
			cameraClean.switchOn();
		}
		GUI.color = Color.white;
		// Drawn to the right of the last button whether or not the bar is shown; GUI.tooltip holds
		// the tooltip of the control under the mouse during this GUI pass.
		GUI.Label(new Rect(795,Screen.height-65,140,120),""+GUI.tooltip);
	}
	
	/// <summary>
	/// Stores passedObject in the lowest-numbered free slot and refreshes only that slot's icon and
	/// tooltip cache. If all twelve slots are taken, nothing is stored, yet the sound and the
	/// pickedUp coroutine still run.
	/// </summary>
	public void pickUp(object passedObject) {
		bool allowPickUp = true;
		int x = 0;
		// Plays pickUpSound through the attached audio component on every call after the first.
		if (!firstPickup){
			audio.clip = pickUpSound;
			audio.Play();
		}
		StartCoroutine(pickup.pickedUp());
		// allowPickUp ends the loop right after the first free slot is filled, so an item takes
		// exactly one slot even when several are blank.
		for (; x < 12 && allowPickUp; x++) {
			if ((((dynamic)inventorySpace[x]).icon == tempBlankIcon)) {
				inventorySpace[x] = passedObject;
				// Writes the plain icon, not iconSel, even if x is the highlighted slot, so a new
				// item placed in the selected slot appears unselected until that button is clicked
				// again.
				switch(x) {
				case 0: {
					inv0 = ((dynamic)inventorySpace[x]).icon;
					t0 = ((dynamic)inventorySpace[x]).toolTip;
					break;
					}case 1: {
					inv1 = ((dynamic)inventorySpace[x]).icon;
					t1 = ((dynamic)inventorySpace[x]).toolTip;
					break;
					}case 2: {
					inv2 = ((dynamic)inventorySpace[x]).icon;
					t2 = ((dynamic)inventorySpace[x]).toolTip;
					break;
					}case 3: {
					inv3 = ((dynamic)inventorySpace[x]).icon;
					t3 = ((dynamic)inventorySpace[x]).toolTip;
					break;
					}case 4: {
					inv4 = ((dynamic)inventorySpace[x]).icon;
					t4 = ((dynamic)inventorySpace[x]).toolTip;
					break;
					}case 5: {
					inv5 = ((dynamic)inventorySpace[x]).icon;
					t5 = ((dynamic)inventorySpace[x]).toolTip;
					break;
					}case 6: {
					inv6 = ((dynamic)inventorySpace[x]).icon;
					t6 = ((dynamic)inventorySpace[x]).toolTip;
					break;
					}case 7: {
					inv7 = ((dynamic)inventorySpace[x]).icon;
					t7 = ((dynamic)inventorySpace[x]).toolTip;
					break;
					}case 8: {
					inv8 = ((dynamic)inventorySpace[x]).icon;
					t8 = ((dynamic)inventorySpace[x]).toolTip;
					break;
					}case 9: {
					inv9 = ((dynamic)inventorySpace[x]).icon;
					t9 = ((dynamic)inventorySpace[x]).toolTip;
					break;
					}case 10: {
					inv10 = ((dynamic)inventorySpace[x]).icon;
					t10 = ((dynamic)inventorySpace[x]).toolTip;
					break;
					}case 11: {
					inv11 = ((dynamic)inventorySpace[x]).icon;
					t11 = ((dynamic)inventorySpace[x]).toolTip;
					break;
					}}
				allowPickUp = false;
			}
		}
		firstPickup = false;
	}
	
	/// <summary>
	/// slot must be a boxed int from 0 to 11: another boxed type throws InvalidCastException, and
	/// an index outside that range throws ArgumentOutOfRangeException.
	/// </summary>
	public void makeBlank(object slot) {
		// A new blankItem replaces the old object in the shared list; the blank icon it receives
		// is what lets pickUp reuse the slot.
		inventorySpace[((int)(slot))] = new blankItem();
		((dynamic)inventorySpace[((int)(slot))]).icon = tempBlankIcon;
		((dynamic)inventorySpace[((int)(slot))]).iconSel = tempBlankIconSel;
		((dynamic)inventorySpace[((int)(slot))]).toolTip = tempBlankToolTip;
		((dynamic)inventorySpace[((int)(slot))]).cursor = tempBlankCursor;
		// Rebuilds every icon and tooltip cache, then moves the highlight and cursor back to slot
		// 0, so an emptied slot that was selected no longer shows a highlight.
		assign();
		initialInvSetup();
	}
	
	/// <summary>
	/// Copies the plain icon and tooltip of all twelve slots into the caches and leaves no slot
	/// highlighted; it does not touch the cursor.
	/// </summary>
	public void assign() {
		inv0 = ((dynamic)inventorySpace[0]).icon;
		t0 = ((dynamic)inventorySpace[0]).toolTip;
		inv1 = ((dynamic)inventorySpace[1]).icon;
		t1 = ((dynamic)inventorySpace[1]).toolTip;
		inv2 = ((dynamic)inventorySpace[2]).icon;
		t2 = ((dynamic)inventorySpace[2]).toolTip;
		inv3 = ((dynamic)inventorySpace[3]).icon;
		t3 = ((dynamic)inventorySpace[3]).toolTip;
		inv4 = ((dynamic)inventorySpace[4]).icon;
		t4 = ((dynamic)inventorySpace[4]).toolTip;
		inv5 = ((dynamic)inventorySpace[5]).icon;
		t5 = ((dynamic)inventorySpace[5]).toolTip;
		inv6 = ((dynamic)inventorySpace[6]).icon;
		t6 = ((dynamic)inventorySpace[6]).toolTip;
		inv7 = ((dynamic)inventorySpace[7]).icon;
		t7 = ((dynamic)inventorySpace[7]).toolTip;
		inv8 = ((dynamic)inventorySpace[8]).icon;
		t8 = ((dynamic)inventorySpace[8]).toolTip;
		inv9 = ((dynamic)inventorySpace[9]).icon;
		t9 = ((dynamic)inventorySpace[9]).toolTip;
		inv10 = ((dynamic)inventorySpace[10]).icon;
		t10 = ((dynamic)inventorySpace[10]).toolTip;
		inv11 = ((dynamic)inventorySpace[11]).icon;
		t11 = ((dynamic)inventorySpace[11]).toolTip;
	}
	
	/// <summary>
	/// Highlights slot 0 and gives the cursor slot 0's item, so it assumes slot 0 holds the hand or
	/// whatever item should be active by default.
	/// </summary>
	public void initialInvSetup() {
		inv0 = ((dynamic)inventorySpace[0]).iconSel;
		inv1 = ((dynamic)inventorySpace[1]).icon;
		inv2 = ((dynamic)inventorySpace[2]).icon;
		inv3 = ((dynamic)inventorySpace[3]).icon;
		inv4 = ((dynamic)inventorySpace[4]).icon;
		inv5 = ((dynamic)inventorySpace[5]).icon;
		inv6 = ((dynamic)inventorySpace[6]).icon;
		inv7 = ((dynamic)inventorySpace[7]).icon;
		inv8 = ((dynamic)inventorySpace[8]).icon;
		inv9 = ((dynamic)inventorySpace[9]).icon;
		inv10 = ((dynamic)inventorySpace[10]).icon;
		inv11 = ((dynamic)inventorySpace[11]).icon;
		pickup.cursor = ((dynamic)inventorySpace[0]).cursor;
		// Set on every call, including after makeBlank, in step with the cursor being reset to
		// slot 0.
		pickup.handGrabOn = true;
	}
	
	/// <summary>
	/// Fetches MouseLook and CharacterMotor from this same GameObject and overwrites whatever
	/// references were assigned before; GetComponent returns null when the component is not
	/// present.
	/// </summary>
	public void Main() {
		mouseScriptToggle = (MouseLook)GetComponent(typeof(MouseLook));
		charMove = (CharacterMotor)GetComponent(typeof(CharacterMotor));
	}
}
