/*
 * Swings the main door hinge once the keypad screen reports doorOpen. Each run of doorOpen turns
 * it 100 steps of 0.01 degrees about its local down axis, 1 degree in total, then clears swing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class youWinDoorOpen : MonoBehaviour
    {
    
    public  WhatAmILookingAt  item;
    
    public  InventoryScript  inv;

    public  KeyPadChange  saysme;

    public  Transform  mainDoorHinge;

    public  bool  swing;

    public youWinDoorOpen()
    {
        swing = true;
    }
    
    public virtual void Update()
    {
        // swing turns false only when a run finishes its 100 steps, so until then this test passes
        // on every frame.
        if ((saysme.doorOpen==true) && (swing==true))
        {
            
            StartCoroutine(doorOpen());
        }
    }
    
    public virtual IEnumerator doorOpen()
    {
        int i=0;
        while (i<100)
        {
            mainDoorHinge.Rotate(Vector3.down * 0.01f);
            
            yield return new WaitForSeconds(0.005f);
        	i++;
    	}
        
        swing = false;
    }

    public virtual void Main(){}
}
