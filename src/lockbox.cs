/*
 * Opens the lock box with the third key. With the ray on this object, the inventory shown and the
 * KeyIcon3 cursor, it sets key3CanOpenLockBox. A click starts openLockBox once, guarded by
 * lockBoxOpen and notMoving.
 */
using Boo.Lang.Runtime;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class lockbox : UnityEngine.MonoBehaviour
{
    public WhatAmILookingAt item;

    public InventoryScript inv;

    public CursorThing pickup;

    public UnityEngine.Transform lockboxHinge;

    public bool lockBoxOpen;

    public bool notMoving;

    public UnityEngine.AudioClip lockBox;

    public lockbox()
    {
        notMoving = true;
    }

    public virtual void Update()
    {
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && pickup.cursor.name == "KeyIcon3" && inv.inventoryShown)
        {
            pickup.key3CanOpenLockBox = true;
            if (UnityEngine.Input.GetMouseButton(0) && !lockBoxOpen && notMoving)
                StartCoroutine_Auto(openLockBox());
        }
        else
        {
            pickup.key3CanOpenLockBox = false;
        }
    }

    public virtual IEnumerator openLockBox()
    {
        notMoving = false;
        inv.makeBlank(inv.selectedSlot);
        pickup.allFalse();
        audio.Play();
        int i = 0;
        // 100 steps of 0.4 degrees turn the hinge 40 degrees about its local up axis, each step
        // waiting at least 0.005 seconds.
        while (i < 100)
        {
            lockboxHinge.Rotate(UnityEngine.Vector3.up * 0.4f);
            yield return new UnityEngine.WaitForSeconds(0.005f);
            i++;
        }
        // Disabling the collider stops the ray from hitting this object, so currentObject no
        // longer matches its name afterwards.
        collider.enabled = false;
        // Set after the rotation; together with notMoving it keeps the box from opening again.
        lockBoxOpen = true;
    }

    public virtual void Main()
    {
    }
}
