/*
 * Enables or disables head bob and mouse look together. Main fetches both components from this
 * GameObject, so the fields must be set, by Main or the inspector, before switchOff or switchOn
 * runs.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class VelnefenCameraController : UnityEngine.MonoBehaviour
{
	public MouseLook othermouseScriptToggle;
	
	public Headbob head;
	
	public virtual void switchOff()
	{
		head.enabled = false;
		othermouseScriptToggle.enabled = false;
	}
	
	public virtual void switchOn()
	{
		head.enabled = true;
		othermouseScriptToggle.enabled = true;
	}
	
	public virtual void Main()
	{
		othermouseScriptToggle = ((MouseLook) this.GetComponent(typeof(MouseLook) ));
		head = ((Headbob) this.GetComponent(typeof(Headbob) ));
	}
}
