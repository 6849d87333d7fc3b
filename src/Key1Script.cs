/*
 * Lets the player take the first key. Each frame it copies the inspector textures and tooltip onto
 * a GameItem_Key_1. When WhatAmILookingAt reports this object's name, the inventory is shown and
 * the cursor is the open hand, it sets the CursorThing flag. A left click then passes the item to
 * InventoryScript.pickUp and destroys the key.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class GameItem_Key_1
{
    public UnityEngine.Texture2D cursor;
    public UnityEngine.Texture2D iconSel;
    public UnityEngine.Texture2D icon;
    public object toolTip;
}

[System.Serializable]
public class Key1Script : UnityEngine.MonoBehaviour
{
    public WhatAmILookingAt item;

    public InventoryScript inv;

    public CursorThing pickup;

    public UnityEngine.Texture2D tempIcon;

    public UnityEngine.Texture2D tempIconSel;

    public UnityEngine.Texture2D tempcursor;

    public string tempToolTip;

    public bool youCanPickMeUp;

    public object item_key1;

    public Key1Script()
    {
        tempToolTip = "The First Key use this to unlock something. The number 1 is carved into it.";
        youCanPickMeUp = true;
    }

    public virtual void Awake()
    {
        // Built in Awake, before any Update, so the late-bound property writes below always have a
        // target.
        item_key1 = new GameItem_Key_1();
    }

    public virtual void Update()
    {
        // Copied every frame, so the item carries whatever textures and tooltip are set when
        // pickUp runs.
        RuntimeServices.SetProperty(item_key1, "icon", tempIcon);
        RuntimeServices.SetProperty(item_key1, "iconSel", tempIconSel);
        RuntimeServices.SetProperty(item_key1, "toolTip", tempToolTip);
        RuntimeServices.SetProperty(item_key1, "cursor", tempcursor);
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && inv.inventoryShown)
        {
            if (pickup.cursor.name == "HandCursorOpen")
            {
                pickup.handCanHazKey1 = true;
                if (UnityEngine.Input.GetMouseButton(0))
                {
                    inv.pickUp(item_key1);
                    // Destroy takes effect at the end of this frame, so a held button adds the
                    // item only once and this script stops updating.
                    UnityEngine.Object.Destroy(gameObject);
                }
            }
        }
        else
        {
            // Cleared only when the player looks away or the inventory is hidden; a different
            // cursor over the key leaves the flag as it was.
            pickup.handCanHazKey1 = false;
        }
    }

    public virtual void Main()
    {
    }
}
