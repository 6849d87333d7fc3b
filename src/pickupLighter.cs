/*
 * Lets the player pick up the lighter with the open hand. Each frame it refreshes a
 * GameItem_Lighter from the inspector textures and tooltip. It matches the look target against the
 * fixed name LighterPick rather than this object's own name. With the hand cursor and the
 * inventory shown, it sets handCanHazLighter, and a click adds the item and destroys this object.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class GameItem_Lighter
{
    public UnityEngine.Texture2D cursor;
    public UnityEngine.Texture2D iconSel;
    public UnityEngine.Texture2D icon;
    public object toolTip;
}

[System.Serializable]
public class pickupLighter : UnityEngine.MonoBehaviour
{
    public WhatAmILookingAt item;

    public InventoryScript inv;

    public CursorThing pickup;

    public UnityEngine.Texture2D tempIcon;

    public UnityEngine.Texture2D tempIconSel;

    public UnityEngine.Texture2D tempcursor;

    public string tempToolTip;

    public object item_lighter;

    public pickupLighter()
    {
        tempToolTip = "I could probably use this lighter to burn something.";
    }

    public virtual void Awake()
    {
        // Created in Awake so Update's late-bound property writes have an object.
        item_lighter = new GameItem_Lighter();
    }

    public virtual void Update()
    {
        RuntimeServices.SetProperty(item_lighter, "icon", tempIcon);
        RuntimeServices.SetProperty(item_lighter, "iconSel", tempIconSel);
        RuntimeServices.SetProperty(item_lighter, "toolTip", tempToolTip);
        RuntimeServices.SetProperty(item_lighter, "cursor", tempcursor);
        // All conditions are combined, so the else branch clears the flag whenever any one of them
        // fails.
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "LighterPick") && pickup.cursor.name == "HandCursorOpen" && inv.inventoryShown)
        {
            pickup.handCanHazLighter = true;
            if (UnityEngine.Input.GetMouseButton(0))
            {
                inv.pickUp(item_lighter);
                // Destroy runs at the end of the frame, so the lighter is added once per click.
                UnityEngine.Object.Destroy(gameObject);
            }
        }
        else
        {
            pickup.handCanHazLighter = false;
        }
    }

    public virtual void Main()
    {
    }
}
