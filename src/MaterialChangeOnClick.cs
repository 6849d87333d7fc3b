/*
 * Gives a keypad button click feedback. The sound plays on every press, but theMaterial is applied
 * only while fewer than four digits are entered. resetMeh, called by KeyPadPlayer after a rejected
 * entry, restores origMaterial.
 */
using UnityEngine;
 
[System.Serializable]
public class MaterialChangeOnClick : MonoBehaviour
    {
    
    public  Material theMaterial;
    
    public  Material origMaterial;

    public  KeyPadPlayer minder;

    public virtual void OnMouseDown()
    {
        audio.Play();
        
        if ((minder.counter < 4))
        {
            renderer.material = theMaterial;
        }
    }
    
    public virtual void resetMeh()
    {
        renderer.material = origMaterial;
    }

    public virtual void Main(){}
}
