/*
 * Lets the player pick up the magnet with the open hand. The flow matches the key pickups: refresh
 * a GameItem_Magnet every frame, check the look target, the inventory and the cursor, flag
 * handCanHazMagnet, then on a click call pickUp and destroy this object. It also requires
 * youCanPickMeUp.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class GameItem_Magnet
{
    public UnityEngine.Texture2D cursor;
    public UnityEngine.Texture2D iconSel;
    public UnityEngine.Texture2D icon;
    public object toolTip;
}

[System.Serializable]
public class MagnetPickup : UnityEngine.MonoBehaviour
{
    public WhatAmILookingAt item;

    public InventoryScript inv;

    public CursorThing pickup;

    public UnityEngine.Texture2D tempIcon;

    public UnityEngine.Texture2D tempIconSel;

    public UnityEngine.Texture2D tempcursor;

    public string tempToolTip;

    /// <summary>
    /// Not set in the constructor, so it defaults to false and blocks pickup until it is set true,
    /// for example in the inspector.
    /// </summary>
    public bool youCanPickMeUp;

    public object item_magnet;

    public MagnetPickup()
    {
        tempToolTip = "Metal things may be attracted to this";
    }

    public virtual void Awake()
    {
        item_magnet = new GameItem_Magnet();
    }

    public virtual void Update()
    {
        RuntimeServices.SetProperty(item_magnet, "icon", tempIcon);
        RuntimeServices.SetProperty(item_magnet, "iconSel", tempIconSel);
        RuntimeServices.SetProperty(item_magnet, "toolTip", tempToolTip);
        RuntimeServices.SetProperty(item_magnet, "cursor", tempcursor);
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && inv.inventoryShown)
        {
            if (pickup.cursor.name == "HandCursorOpen" && youCanPickMeUp)
            {
                pickup.handCanHazMagnet = true;
                if (UnityEngine.Input.GetMouseButton(0))
                {
                    inv.pickUp(item_magnet);
                    // The object goes away at frame end, so only one pickUp happens per click.
                    UnityEngine.Object.Destroy(gameObject);
                }
            }
        }
        else
        {
            // Only looking away or closing the inventory clears the flag; a wrong cursor while
            // looking here leaves it unchanged.
            pickup.handCanHazMagnet = false;
        }
    }

    public virtual void Main()
    {
    }
}
