/*
 * Opens a cabinet when the fourth key cursor is used on it. While the ray is on this object, the
 * inventory is shown and the cursor is KeyIcon4, it sets key4CanOpenCabinet. A click starts a
 * coroutine that slides the hinge and then sets but4.check.
 */
using Boo.Lang.Runtime;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class OpenCabinetKey4 : UnityEngine.MonoBehaviour
{
    public WhatAmILookingAt item;

    public InventoryScript inv;

    public CursorThing pickup;

    public Button4 but4;

    public UnityEngine.Transform cabinetHinge;

    /// <summary>
    /// Cleared when the coroutine starts and never set back, so the cabinet opens only once.
    /// </summary>
    public bool notMoving;

    public UnityEngine.AudioClip cabinetSound;

    public OpenCabinetKey4()
    {
        notMoving = true;
    }

    public virtual void Update()
    {
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && pickup.cursor.name == "KeyIcon4" && inv.inventoryShown)
        {
            pickup.key4CanOpenCabinet = true;
            if (UnityEngine.Input.GetMouseButton(0) && notMoving)
                StartCoroutine_Auto(openDaCabinet());
        }
        else
        {
            pickup.key4CanOpenCabinet = false;
        }
    }

    public virtual IEnumerator openDaCabinet()
    {
        notMoving = false;
        // Clears the selected slot and resets the cursor flags before moving.
        inv.makeBlank(inv.selectedSlot);
        pickup.allFalse();
        audio.Play();
        int i = 0;
        // 70 steps of 0.01 move the hinge 0.7 units along world z, each step waiting at least
        // 0.005 seconds.
        while (i < 70)
        {
            float z = cabinetHinge.position.z + 0.01f;
            UnityEngine.Vector3 position = cabinetHinge.position;
            position.z = z;
            cabinetHinge.position = position;
            yield return new UnityEngine.WaitForSeconds(0.005f);
            i++;
        }
        audio.Stop();
        // Set only after the movement finishes.
        but4.check = true;
    }

    public virtual void Main()
    {
    }
}
