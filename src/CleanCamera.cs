using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Same toggle as VelnefenCameraController: head bob and mouse look are switched together.
/// </summary>
[Serializable]
public class CleanCamera : UnityEngine.MonoBehaviour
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
	
	/// <summary>
	/// Finds both components on this GameObject; a missing one leaves its field null.
	/// </summary>
	public virtual void Main()
	{
		othermouseScriptToggle = ((MouseLook) this.GetComponent(typeof(MouseLook) ));
		head = ((Headbob) this.GetComponent(typeof(Headbob) ));
	}
}
