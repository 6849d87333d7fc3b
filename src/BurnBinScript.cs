/*
 * Lets the lighter cursor set the bin on fire while the inventory is open. The fire burns for a
 * few seconds and lifts the magnet to a fixed spot, then the magnet can be picked up and the bin
 * removes itself.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class BurnBinScript : UnityEngine.MonoBehaviour
{
	public WhatAmILookingAt item;
	
	public InventoryScript inv;
	
	public CursorThing pickup;
	
	public MagnetPickup magnet;
	
	public Transform moveMagUp;
	
	public ParticleEmitter fire;
	
	public bool nofireyet = true;

	public AudioClip flameSound;
	
	public virtual void Update()
	{
		if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name) && pickup.cursor.name == "LighterIcon" && inv.inventoryShown)
		{
			pickup.canBurnFire = true;
			// startMyFire clears nofireyet as its first step, so holding the mouse starts the
			// coroutine only once.
			if (Input.GetMouseButton(0) && nofireyet)
			{
				StartCoroutine(startMyFire());
			}
		}
		else
		{
			pickup.canBurnFire = false;
		}
	}
	
	public virtual IEnumerator startMyFire()
	{
		nofireyet = false;
		fire = ((ParticleEmitter) GameObject.Find("flames").GetComponent(typeof(ParticleEmitter) ));
		fire.emit = true;
		audio.clip = flameSound;
		audio.Play();
		yield return new WaitForSeconds(2);
		moveMagUp.position = new Vector3(30.31212f, 2.096151f, 27.18729f);
		yield return new WaitForSeconds(1);
		fire.emit = false;
		magnet.youCanPickMeUp = true;
		// Resets the cursor hints here because, once this object is destroyed, its Update no
		// longer clears canBurnFire.
		pickup.allFalse();
		UnityEngine.Object.Destroy(this.gameObject);
	}
	
	public virtual void Main()
	{
	}
}
