/*
 * Third key pickup with an extra gate. It follows the same per-frame flow as the other key
 * scripts: refresh a GameItem_Key_3 from the inspector fields, test the look target and the open
 * inventory, then check the cursor. The added condition is canPickMeUp, which must be true before
 * the hand flag is set or a click takes the key.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class GameItem_Key_3
{
    public UnityEngine.Texture2D cursor;
    public UnityEngine.Texture2D iconSel;
    public UnityEngine.Texture2D icon;
    public object toolTip;
}

[System.Serializable]
public class Key3Script : UnityEngine.MonoBehaviour
{
    public WhatAmILookingAt item;

    public InventoryScript inv;

    public CursorThing pickup;

    /// <summary>
    /// Not set in the constructor, so it starts false and pickup stays blocked until it is set
    /// true, for example in the inspector.
    /// </summary>
    public bool canPickMeUp;

    public UnityEngine.Texture2D tempIcon;

    public UnityEngine.Texture2D tempIconSel;

    public UnityEngine.Texture2D tempcursor;

    public string tempToolTip;

    public object item_key3;

    public Key3Script()
    {
        tempToolTip = "The third Key use this to unlock something. The number 3 is carved into it.";
    }

    public virtual void Awake()
    {
        item_key3 = new GameItem_Key_3();
    }

    public virtual void Update()
    {
        RuntimeServices.SetProperty(item_key3, "icon", tempIcon);
        RuntimeServices.SetProperty(item_key3, "iconSel", tempIconSel);
        RuntimeServices.SetProperty(item_key3, "toolTip", tempToolTip);
        RuntimeServices.SetProperty(item_key3, "cursor", tempcursor);
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && inv.inventoryShown)
        {
            // Both the hand cursor and canPickMeUp are required; if either fails while looking
            // here, handCanHazKey3 keeps its previous value.
            if (pickup.cursor.name == "HandCursorOpen" && canPickMeUp)
            {
                pickup.handCanHazKey3 = true;
                if (UnityEngine.Input.GetMouseButton(0))
                {
                    inv.pickUp(item_key3);
                    // Destroy is deferred to the end of the frame, so the key is added once per
                    // click.
                    UnityEngine.Object.Destroy(gameObject);
                }
            }
        }
        else
        {
            pickup.handCanHazKey3 = false;
        }
    }

    public virtual void Main()
    {
    }
}
