/*
 * Casts a ray each frame from the main camera through the mouse position. It stores the name of
 * the first collider hit within distance in the static currentObject, or the string none. Other
 * scripts compare this value with object names.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class WhatAmILookingAt : UnityEngine.MonoBehaviour
{
    [System.NonSerialized]
    public static float distance;

    /// <summary>
    /// Static, so every script reads the one shared value without needing a reference to this
    /// component.
    /// </summary>
    [System.NonSerialized]
    public static object currentObject;

    static WhatAmILookingAt()
    {
        // Maximum ray length, in world units, for the look test.
        distance = 3f;
    }

    public virtual void Update()
    {
        UnityEngine.RaycastHit hitInfo = default(UnityEngine.RaycastHit);
        UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
        if (UnityEngine.Physics.Raycast(ray, out hitInfo, distance))
        {
            currentObject = hitInfo.collider.gameObject.name;
        }
        else
        {
            currentObject = "none";
        }
    }

    public virtual void Main()
    {
    }
}
