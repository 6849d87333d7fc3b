/*
 * Fills the bottle when the bottle cursor is used on the tap. With the ray on this object, the
 * inventory shown and the cursor named BottleIcon, it sets canFillBottle. A click marks
 * fillBottle.fullUp, starts its tapWater coroutine, empties the selected slot and resets the
 * cursor flags.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class TapScript : UnityEngine.MonoBehaviour
{
    public WhatAmILookingAt item;

    public InventoryScript inv;

    public CursorThing pickup;

    public takeFilledBottle fillBottle;

    public virtual void Update()
    {
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && inv.inventoryShown)
        {
            if (pickup.cursor.name == "BottleIcon")
            {
                pickup.canFillBottle = true;
                // There is no once-only flag here, so repeats are limited only by the cursor
                // changing after makeBlank and allFalse.
                if (UnityEngine.Input.GetMouseButton(0))
                {
                    fillBottle.fullUp = true;
                    StartCoroutine_Auto(fillBottle.tapWater());
                    inv.makeBlank(inv.selectedSlot);
                    pickup.allFalse();
                }
            }
            else
            {
                // Unlike the key scripts, the flag is also cleared while looking at the tap with
                // another cursor.
                pickup.canFillBottle = false;
            }
        }
        else
        {
            pickup.canFillBottle = false;
        }
    }

    public virtual void Main()
    {
    }
}
