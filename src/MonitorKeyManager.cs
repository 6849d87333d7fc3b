/*
 * Reveals four monitor digits, each with its own button cursor. Every frame it runs four
 * independent checks against the object named Monitor, each matching one cursor, ButtonIcon1 to
 * ButtonIcon4. A match with the inventory shown sets the matching buttonOnMonitor flag on
 * CursorThing. A click then calls that digit's Reveal, plays the sound and clears that button's
 * first-try flag, so each digit is revealed once.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class MonitorKeyManager : UnityEngine.MonoBehaviour
{
    public WhatAmILookingAt item;

    public InventoryScript inv;

    public CursorThing pickup;

    /// <summary>
    /// Each of the four flags starts true and is cleared after its digit is revealed, which
    /// disables that button's branch for good.
    /// </summary>
    public bool firstTryButton1;

    public bool firstTryButton2;

    public bool firstTryButton3;

    public bool firstTryButton4;

    public DigitOnePlane dig1;

    public DigitTwoPlane dig2;

    public DigitThreePlane dig3;

    public DigitFourPlane dig4;

    public UnityEngine.AudioClip digitSound;

    public MonitorKeyManager()
    {
        firstTryButton1 = true;
        firstTryButton2 = true;
        firstTryButton3 = true;
        firstTryButton4 = true;
    }

    public virtual void Update()
    {
        // All four conditions share one test, so when this is false for any reason the else branch
        // clears the flag, unlike the single-item scripts.
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "Monitor") && pickup.cursor.name == "ButtonIcon1" && firstTryButton1 && inv.inventoryShown)
        {
            pickup.buttonOnMonitor1 = true;
            if (UnityEngine.Input.GetMouseButton(0))
            {
                // Reveal, the sound and the flag clear run in the same frame, so a held button
                // triggers the digit only once.
                dig1.Reveal();
                digitSoundPlay();
                firstTryButton1 = false;
            }
        }
        else
        {
            pickup.buttonOnMonitor1 = false;
        }
        // The four blocks run in sequence each frame, but the cursor name can match only one of
        // them.
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "Monitor") && pickup.cursor.name == "ButtonIcon2" && firstTryButton2 && inv.inventoryShown)
        {
            pickup.buttonOnMonitor2 = true;
            if (UnityEngine.Input.GetMouseButton(0))
            {
                dig2.Reveal();
                digitSoundPlay();
                firstTryButton2 = false;
            }
        }
        else
        {
            pickup.buttonOnMonitor2 = false;
        }
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "Monitor") && pickup.cursor.name == "ButtonIcon3" && firstTryButton3 && inv.inventoryShown)
        {
            pickup.buttonOnMonitor3 = true;
            if (UnityEngine.Input.GetMouseButton(0))
            {
                dig3.Reveal();
                digitSoundPlay();
                firstTryButton3 = false;
            }
        }
        else
        {
            pickup.buttonOnMonitor3 = false;
        }
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "Monitor") && pickup.cursor.name == "ButtonIcon4" && firstTryButton4 && inv.inventoryShown)
        {
            pickup.buttonOnMonitor4 = true;
            if (UnityEngine.Input.GetMouseButton(0))
            {
                dig4.Reveal();
                digitSoundPlay();
                firstTryButton4 = false;
            }
        }
        else
        {
            pickup.buttonOnMonitor4 = false;
        }
    }

    /// <summary>
    /// Plays the AudioSource on this GameObject; the digitSound field is not passed to it.
    /// </summary>
    public virtual void digitSoundPlay()
    {
        audio.Play();
    }

    public virtual void Main()
    {
    }
}
