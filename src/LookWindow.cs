/*
 * Plays a one-time scare when the ray first hits an object named Window. The coroutine plays this
 * object's AudioSource and moves craw to one fixed point. After 0.4 seconds it moves craw to a
 * second point and stops the sound.
 */
using Boo.Lang.Runtime;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class LookWindow : UnityEngine.MonoBehaviour
{
    public WhatAmILookingAt item;

    public bool notSeenYet;

    public UnityEngine.Transform craw;

    public UnityEngine.AudioClip boo;

    public virtual void Update()
    {
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "Window") && !notSeenYet)
            StartCoroutine_Auto(scarey());
    }

    public virtual IEnumerator scarey()
    {
        // Set before the first yield, so the next frame's Update does not start a second
        // coroutine.
        notSeenYet = true;
        audio.Play();
        craw.position = new UnityEngine.Vector3(33.55505f, 0.02277398f, 21.68588f);
        yield return new UnityEngine.WaitForSeconds(0.4f);
        craw.position = new UnityEngine.Vector3(33.35616f, -1.181035f, 21.6661f);
        audio.Stop();
    }

    public virtual void Main()
    {
    }
}
