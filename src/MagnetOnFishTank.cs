/*
 * Gives the fourth key when the magnet cursor is used on this object. Each frame it refreshes a
 * GameItem_Key_4 from the inspector fields. With the inventory shown, the ray on this object and
 * the cursor named MagnetIcon, it sets canMagKey. A click adds the key to the inventory and starts
 * floatKey's rising coroutine. The object is not destroyed; check is cleared instead.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class GameItem_Key_4
{
    public UnityEngine.Texture2D cursor;
    public UnityEngine.Texture2D iconSel;
    public UnityEngine.Texture2D icon;
    public object toolTip;
}

[System.Serializable]
public class MagnetOnFishTank : UnityEngine.MonoBehaviour
{
    public WhatAmILookingAt item;

    public InventoryScript inv;

    public CursorThing pickup;

    public UnityEngine.Texture2D tempIcon;

    public UnityEngine.Texture2D tempIconSel;

    public UnityEngine.Texture2D tempcursor;

    public string tempToolTip;

    public FloatKey4 floatKey;

    public object item_key4;

    /// <summary>
    /// True until the key is taken; it is the only guard against repeated pickUp calls, since this
    /// object stays in the scene.
    /// </summary>
    public bool check;

    public MagnetOnFishTank()
    {
        tempToolTip = "The fourth key use this to unlock something. The number 4 is carved into it.";
        check = true;
    }

    public virtual void Awake()
    {
        // Created in Awake so Update always has an instance to write the textures and tooltip
        // into.
        item_key4 = new GameItem_Key_4();
    }

    public virtual void Update()
    {
        RuntimeServices.SetProperty(item_key4, "icon", tempIcon);
        RuntimeServices.SetProperty(item_key4, "iconSel", tempIconSel);
        RuntimeServices.SetProperty(item_key4, "toolTip", tempToolTip);
        RuntimeServices.SetProperty(item_key4, "cursor", tempcursor);
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && inv.inventoryShown)
        {
            // Once check is false this branch is skipped, so a held button cannot add the key or
            // restart rising again.
            if (pickup.cursor.name == "MagnetIcon" && check)
            {
                pickup.canMagKey = true;
                if (UnityEngine.Input.GetMouseButton(0))
                {
                    inv.pickUp(item_key4);
                    StartCoroutine_Auto(floatKey.rising());
                    // Cleared after both calls, so the key is added once and the coroutine started
                    // once.
                    check = false;
                }
            }
        }
        else
        {
            // Reset only when looking away or the inventory is hidden.
            pickup.canMagKey = false;
        }
    }

    public virtual void Main()
    {
    }
}
