/*
 * Shows one digit of the keypad code as a material on this object's renderer. KeyPadPlayer passes
 * the digit in through setKeyThreePlane during its own Awake. The plane stays blank until Reveal
 * swaps in the matching number material and sets dig3Shown, one of the four flags KeyPadPlayer
 * needs before a correct entry unlocks.
 */
using UnityEngine;
 
[System.Serializable]
public class DigitThreePlane : MonoBehaviour
    {
    
    public  int digitThree;
    
    public  int temp;
    
    public  Material number0;
    
    public  Material number1;
    
    public  Material number2;
    
    public  Material number3;
    
    public  Material number4;
    
    public  Material number5;
    
    public  Material number6;
    
    public  Material number7;
    
    public  Material number8;
    
    public  Material number9;
    
    public  KeyPadPlayer kypadplr;
    
    public  Material blank;
    
    public DigitThreePlane()
    {
        digitThree = 99;
    }

    public virtual void Awake()
    {
        // setKeyThreePlane only writes temp and never touches the material, so it makes no
        // difference whether this Awake runs before or after KeyPadPlayer's.
        renderer.material = blank;
    }
    
    /// <summary>
    /// Picks number0 to number9 by temp. A value outside 0 to 9 matches no case, so the material
    /// keeps its current value, but dig3Shown is still set.
    /// </summary>
    public virtual void Reveal()
    {
        switch (temp)
        {
        	case 0:
        	{
                renderer.material = number0;
                break;
            }
        	case 1:
        	{
                
                renderer.material = number1; 
                break; 
            }
            
        	case 2:
        	{
                renderer.material = number2; 
                break;
            }
            
            
        	case 3:
        	{
                renderer.material = number3; 
                break;
            }
            
        	case 4:
        	{
                renderer.material = number4; 
                break;
            }
            
        	case 5:
        	{
                renderer.material = number5; 
                break;
            }
            
        	case 6:
        	{
                renderer.material = number6; 
                break;
            }
        	case 7:
        	{
                renderer.material = number7; 
                break;
            }
            
        	case 8:
        	{
                renderer.material = number8; 
                break;
            }
            
        	case 9:
        	{
                renderer.material = number9; 
                break;
            }
        }
        
        kypadplr.dig3Shown = true;
    }
    
    /// <summary>
    /// The digit arrives boxed as object, and the cast unboxes it. Anything but a boxed int throws
    /// here.
    /// </summary>
    public virtual void setKeyThreePlane(object digitThree)
    {
        temp = (int) digitThree; 
    }

    public virtual void Main(){}
}
