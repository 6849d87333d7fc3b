/*
 * Grows a plant when a full bottle is used on it. While it is looked at with the inventory shown
 * and the FullBottleIcon cursor, it sets pickup.canUseWaterBottle. A left click then starts
 * growPlant, empties the selected inventory slot and resets the cursor flags. growPlant enlarges
 * and turns the plant in 300 steps, disables its collider and calls spawnMoveKey2.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
 
[System.Serializable]
public class waterBottleOnPlant : MonoBehaviour
    {
    
    public  WhatAmILookingAt  item;
    
    public  InventoryScript  inv;
    
    public  CursorThing  pickup;
    
    public  bool  grownPlant;
    
    public  Key2Spawn  spawn;

    public  AudioClip  leavesGrowing;
 
    public waterBottleOnPlant()
    {
        grownPlant = true;
    }
    
    public virtual void  Update (){

        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && ((pickup.cursor.name == "FullBottleIcon") && (inv.inventoryShown == true)))
        {
            
            pickup.canUseWaterBottle = true;
            
            if ((Input.GetMouseButton(0)==true) && (grownPlant==true))
            {
                
                // StartCoroutine runs growPlant up to its first yield at once. grownPlant is
                // therefore false before the next frame, so a held button starts it only once.
                StartCoroutine(growPlant());
                
                inv.makeBlank(inv.selectedSlot);
            
                pickup.allFalse();
            }
        
        }
        else 
        {
            pickup.canUseWaterBottle = false;
        }
    }
    
    public virtual IEnumerator growPlant()
    {
        audio.clip = leavesGrowing;
        
        audio.Play();
        
        grownPlant = false;
        
        int i=0;
    
        // 300 steps of 0.01 add 3 to each scale axis. Each step waits at least 0.01 s and at least
        // one frame.
        while (i<300)
        {
            Vector3 tempVect=transform.localScale;
            tempVect.x = transform.localScale.x + 0.01f;
            transform.localScale = tempVect;
                
            tempVect.y = transform.localScale.y + 0.01f;
            transform.localScale = tempVect;
                
            tempVect.z = transform.localScale.z + 0.01f;
            transform.localScale = tempVect;
            
            // Turns 0.573 degrees about its own up axis a step, the turn that 0.005 on an upright
            // rotation's quaternion y gives, so 172 degrees over the loop.
            transform.Rotate(Vector3.up * 0.573f);
            
        	yield return new WaitForSeconds(0.01f);
        	i++;
    	}
    
        audio.Stop();
            
        collider.enabled = false;
    
        spawn.spawnMoveKey2();
    }

    public virtual void Main(){}
}
