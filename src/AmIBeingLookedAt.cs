/*
 * Each frame compares WhatAmILookingAt.currentObject with this object's name. A mouse release
 * while they match logs a message, and on the first such click only it calls doThis, which clears
 * onceOff.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class AmIBeingLookedAt : UnityEngine.MonoBehaviour
{
	public WhatAmILookingAt item;
	
	public bool onceOff = true;
	
	public virtual void Update()
	{
		if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, transform.name))
		{
			if (Input.GetMouseButtonUp(0))
			{
				print("I'm seen!");
				if (onceOff)
				{
					doThis();
				}
			}
		}
	}
	
	public virtual void doThis()
	{
		onceOff = false;
	}
	
	public virtual void Main()
	{
	}
}
