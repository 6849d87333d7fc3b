/*
 * Makes a bottle at the tap fill up and become a pickup. tapWater raises it, runs the Tapwater
 * particle emitter and clears watered after 7.3 s. From then on, looking at it with the inventory
 * shown, the open-hand cursor and fullUp set marks it on the cursor. A held left click then moves
 * a GameItem_fullBottle into the inventory and destroys this object.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
 
[System.Serializable]
public class takeFilledBottle : MonoBehaviour
    {
    
    public  WhatAmILookingAt  item;
    
    public  InventoryScript  inv;
    
    public  CursorThing  pickup;
    
    public  ParticleEmitter  tapwater;
    
    public  Texture2D  tempIcon;
    
    public  Texture2D  tempIconSel;

    public  Texture2D  tempcursor;
    
    public  string  tempToolTip;
    
    public  object item_fullBottle;
    
    public  bool  fullUp;
    
    public  bool  takeTime;
    
    public  bool  watered;
    
    public  AudioClip  fillBottle;
     
    public takeFilledBottle()
    {
        tempToolTip = "The bottle is full of water.";
        takeTime = true;
        watered = true;
    }

    public virtual void Awake()
    {
        item_fullBottle = new GameItem_fullBottle();
    }
    
    public virtual void Update()
    {
        // item_fullBottle is typed object, so its properties are set by name through the Boo
        // runtime. The inspector values are copied onto it every frame.
        RuntimeServices.SetProperty(item_fullBottle, "icon", tempIcon);
        RuntimeServices.SetProperty(item_fullBottle, "iconSel", tempIconSel);
        RuntimeServices.SetProperty(item_fullBottle, "toolTip", tempToolTip);
        RuntimeServices.SetProperty(item_fullBottle, "cursor", tempcursor);
        
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && (inv.inventoryShown == true))
        {
            if ((pickup.cursor.name == "HandCursorOpen") && (fullUp == true))
            {
                
                if (watered==false)
                {
                    pickup.filledBottle = true;
                }
            
                if ((Input.GetMouseButton(0)==true) && (watered==false))
                {
                    inv.pickUp(item_fullBottle);
                    Destroy(gameObject);
                    
               
                }
            }
        }
        else
        {
            // The flag clears when the bottle isn't looked at or the inventory is hidden. Looking
            // at it with another cursor leaves the flag as it was.
            pickup.filledBottle = false;
        }
    
    }

    public virtual IEnumerator tapWater()
    {
        // fillSound runs alongside this coroutine, so the clip starts 2 s in while the water
        // starts 1 s in.
        StartCoroutine(fillSound());
        Vector3 tempVect=transform.position;
        tempVect.y = transform.position.y + 0.8942482f;
        transform.position = tempVect;
     
        yield return new WaitForSeconds(1);

        // GameObject.Find returns null when no object has this name, and the GetComponent call
        // then throws.
        tapwater = (ParticleEmitter) GameObject.Find("Tapwater").GetComponent(typeof(ParticleEmitter));
        
        tapwater.emit = true;
        
        yield return new WaitForSeconds(4.30f);

        tapwater.emit = false;

        yield return new WaitForSeconds(2);

        // After 1 + 4.3 + 2 = 7.3 s from the start, the bottle becomes takeable.
        watered = false;
    }

    public virtual IEnumerator fillSound()
    {
        yield return new WaitForSeconds(2);
        
        audio.clip = fillBottle;
        
        audio.Play();
    }
    
    public virtual void Main(){}
}
