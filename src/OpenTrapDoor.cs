/*
 * Opens a trapdoor with the second key and then lets btn2 be picked up. The KeyIcon2 cursor over
 * this object, with the inventory shown, sets key2CanOpenTrapdoor. A click starts openTrapdoor
 * once, guarded by both trapdoorOpened and notMoving.
 */
using Boo.Lang.Runtime;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class OpenTrapDoor : UnityEngine.MonoBehaviour
{
    public WhatAmILookingAt item;

    public InventoryScript inv;

    public CursorThing pickup;

    public UnityEngine.Transform trapdoorHinge;

    public bool trapdoorOpened;

    /// <summary>
    /// Cleared as the coroutine starts, which blocks restarts on the frames while trapdoorOpened is
    /// still false.
    /// </summary>
    public bool notMoving;

    public Button_2_Pickup btn2;

    public UnityEngine.AudioClip trapSound;

    public OpenTrapDoor()
    {
        notMoving = true;
    }

    public virtual void Update()
    {
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && pickup.cursor.name == "KeyIcon2" && inv.inventoryShown)
        {
            pickup.key2CanOpenTrapdoor = true;
            if (UnityEngine.Input.GetMouseButton(0) && !trapdoorOpened && notMoving)
                StartCoroutine_Auto(openTrapdoor());
        }
        else
        {
            pickup.key2CanOpenTrapdoor = false;
        }
    }

    public virtual IEnumerator openTrapdoor()
    {
        notMoving = false;
        // Removes the used key from the selected slot and resets the cursor flags before moving.
        inv.makeBlank(inv.selectedSlot);
        pickup.allFalse();
        audio.Play();
        int i = 0;
        // 300 steps of 0.01 slide the hinge 3 units in negative world x, each step waiting at
        // least 0.01 seconds.
        while (i < 300)
        {
            float x = trapdoorHinge.position.x - 0.01f;
            UnityEngine.Vector3 position = trapdoorHinge.position;
            position.x = x;
            trapdoorHinge.position = position;
            yield return new UnityEngine.WaitForSeconds(0.01f);
            i++;
        }
        // Enables btn2's pickup only after the movement ends.
        btn2.youCanPickMeUp = true;
        trapdoorOpened = true;
    }

    public virtual void Main()
    {
    }
}
