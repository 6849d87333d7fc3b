/*
 * Second key pickup, built the same way as the first. Awake creates a GameItem_Key_2 that Update
 * refreshes from the inspector fields every frame. Picking it up needs three things at once: the
 * ray on this object, the inventory shown and the HandCursorOpen cursor. That sets handCanHazKey2,
 * and a left click moves the item into the inventory and removes the scene object.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class GameItem_Key_2
{
    public UnityEngine.Texture2D cursor;
    public UnityEngine.Texture2D iconSel;
    public UnityEngine.Texture2D icon;
    public object toolTip;
}

[System.Serializable]
public class Key2Script : UnityEngine.MonoBehaviour
{
    public WhatAmILookingAt item;

    public InventoryScript inv;

    public CursorThing pickup;

    public UnityEngine.Texture2D tempIcon;

    public UnityEngine.Texture2D tempIconSel;

    public UnityEngine.Texture2D tempcursor;

    public string tempToolTip;

    public bool youCanPickMeUp;

    public object item_key2;

    public Key2Script()
    {
        tempToolTip = "The second key use this to unlock something. The number 2 is carved into it.";
        youCanPickMeUp = true;
    }

    public virtual void Awake()
    {
        // Must exist before Update, since SetProperty writes through the object at run time.
        item_key2 = new GameItem_Key_2();
    }

    public virtual void Update()
    {
        RuntimeServices.SetProperty(item_key2, "icon", tempIcon);
        RuntimeServices.SetProperty(item_key2, "iconSel", tempIconSel);
        RuntimeServices.SetProperty(item_key2, "toolTip", tempToolTip);
        RuntimeServices.SetProperty(item_key2, "cursor", tempcursor);
        // currentObject holds a string, so the comparison goes through the Boo runtime rather than
        // a typed equality.
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && inv.inventoryShown)
        {
            if (pickup.cursor.name == "HandCursorOpen")
            {
                pickup.handCanHazKey2 = true;
                if (UnityEngine.Input.GetMouseButton(0))
                {
                    inv.pickUp(item_key2);
                    // Removal happens at frame end, which keeps pickUp from being called again on
                    // later frames.
                    UnityEngine.Object.Destroy(gameObject);
                }
            }
        }
        else
        {
            // Reached only when looking elsewhere or the inventory is closed; a non-hand cursor
            // does not reset the flag.
            pickup.handCanHazKey2 = false;
        }
    }

    public virtual void Main()
    {
    }
}
