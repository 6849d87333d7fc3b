/*
 * Runs a four-digit code puzzle. Awake draws a random code, splits it into digits and hands one to
 * each digit plane. Each frame, Update reads keypad clicks by the name of the object looked at,
 * and numAssign files each digit into the slot chosen by counter. On enter, the four slots are
 * compared with the code. A match counts only once all four planes are revealed; it then unlocks
 * the KeyPadChange screen once. Anything else shows denied and resets the slots, the counter and
 * the ten button materials.
 */
using UnityEngine;
using Boo.Lang.Runtime;
 
[System.Serializable]
public class KeyPadPlayer : MonoBehaviour
    {
    
    public  WhatAmILookingAt  item;
    
    public  KeyPadChange  updateScreen;

    public  bool  allGood;
    
    public  DigitOnePlane  dig1;
    
    public  DigitTwoPlane  dig2;
    
    public  DigitThreePlane  dig3;
    
    public  DigitFourPlane  dig4;

    public  MaterialChangeOnClick  rstMat0;
    
    public  MaterialChangeOnClick  rstMat1;
    
    public  MaterialChangeOnClick  rstMat2;
    
    public  MaterialChangeOnClick  rstMat3;
    
    public  MaterialChangeOnClick  rstMat4;
    
    public  MaterialChangeOnClick  rstMat5;
    
    public  MaterialChangeOnClick  rstMat6;
    
    public  MaterialChangeOnClick  rstMat7;
    
    public  MaterialChangeOnClick  rstMat8;
    
    public  MaterialChangeOnClick  rstMat9;
    
    public  int pressedNumber;
    
    public  bool  enterButton;
    
    public  int counter;
    
    public  int keyCodePosOne;
    
    public  int keyCodePosTwo;
    
    public  int keyCodePosThree;
    
    public  int keyCodePosFour;
    
    public  int keyCodePosOneCheck;
    
    public  int keyCodePosTwoCheck;
    
    public  int keyCodePosThreeCheck;
    
    public  int keyCodePosFourCheck;

    public  bool dig1Shown;
    
    public  bool dig2Shown;
    
    public  bool dig3Shown;
    
    public  bool dig4Shown;

    public  int fullKeyCodeGuess;
    
    public  int actualKeyCode;

    public  CursorThing  pickup;
    
    public KeyPadPlayer()
    {
        // counter starts at 0, so the first press after load lands in slot one, as after a wrong
        // entry.
        counter = 0;
        actualKeyCode = 9999;
    }
    
    public virtual void Awake()
    {
        // Random.Range with ints excludes its upper bound, so the code is 0 to 9999. Codes below
        // 1000 have leading zeros: 57 gives the digits 0, 0, 5, 7.
        actualKeyCode = Random.Range(0, 10000);
        
        // Writes the drawn code to the console.
        print(actualKeyCode);
        
        // This is the thousands digit. For 4732: 4732 % 1000 = 732, and (4732 - 732) / 1000 = 4.
        keyCodePosOneCheck = (actualKeyCode - (actualKeyCode % 1000)) / 1000; 
     	
        // This is the hundreds digit: 4732 % 100 = 32, 4700 / 100 = 47, and 47 % 10 = 7. The next
        // two lines give 3 and 2 the same way, since % 1 is always 0.
        keyCodePosTwoCheck = (((actualKeyCode - (actualKeyCode % 100)) / 100) % 10); 
            	
        keyCodePosThreeCheck = (((actualKeyCode - (actualKeyCode % 10)) / 10) % 10); 
                
        keyCodePosFourCheck = (((actualKeyCode - (actualKeyCode % 1)) / 1) % 10);
        
        // The planes only store these values; their materials stay blank until Reveal.
        dig1.setKeyOnePlane(keyCodePosOneCheck);
        
        dig2.setKeyTwoPlane(keyCodePosTwoCheck);
        
        dig3.setKeyThreePlane(keyCodePosThreeCheck);
        
        dig4.setKeyFourPlane(keyCodePosFourCheck);
    }
    
    public virtual void Update()
    {
        checkingKeySel();
        
        // enterButton stays true after a correct entry, so this check repeats every frame. allGood
        // limits screenChange to a single call.
        if (enterButton) 
        {
            fullKeyCodeGuess = ((keyCodePosOne * 1000) + (keyCodePosTwo * 100) + (keyCodePosThree * 10) + keyCodePosFour);
            
            // A correct guess still goes to the deny branch while any digit plane is unrevealed.
            if ((fullKeyCodeGuess == actualKeyCode) && dig1Shown && dig2Shown && dig3Shown && dig4Shown)
            {
                
                if (!allGood)
                {
                    updateScreen.screenChange();
                    allGood = true;
                }
            }
            else
            {
                // The coroutine belongs to this component, not to the KeyPadChange, so it stops if
                // this object is disabled or destroyed.
                StartCoroutine(updateScreen.deny());
                
                keyCodePosOne = 0;
                keyCodePosTwo = 0;
                keyCodePosThree = 0;
                keyCodePosFour = 0;
                fullKeyCodeGuess = 0;
                // With counter back at 0, the next press fills slot one, and the buttons can light
                // again because MaterialChangeOnClick checks counter < 4.
                counter = 0;
                
                rstMat0.resetMeh();
                rstMat1.resetMeh();
                rstMat2.resetMeh();
                rstMat3.resetMeh();
                rstMat4.resetMeh();
                rstMat5.resetMeh();
                rstMat6.resetMeh();
                rstMat7.resetMeh();
                rstMat8.resetMeh();
                rstMat9.resetMeh();
                
                // Cleared only on this branch, so each rejected press of enter runs deny once.
                enterButton = false;
            }

        }
    }
    
    public virtual void checkingKeySel()
    {
        // Each test compares the looked-at name with one button through Boo's runtime equality,
        // and needs the left button released this frame. Only one name can match, so at most one
        // digit is taken per frame.
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "KeyPad0Button") && (Input.GetMouseButtonUp(0)==true))
        {
            pressedNumber = 0;
            numAssign();
        }
        
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "KeyPad1Button") && (Input.GetMouseButtonUp(0)==true))
        {
            pressedNumber = 1;
            numAssign();
        }
        
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "KeyPad2Button") && (Input.GetMouseButtonUp(0)==true))
        {
            pressedNumber = 2;
            numAssign();
        }
        
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "KeyPad3Button") && (Input.GetMouseButtonUp(0)==true))
        {
            pressedNumber = 3;
            numAssign();
        }
        
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "KeyPad4Button") && (Input.GetMouseButtonUp(0)==true))
        {
            pressedNumber = 4;
            numAssign();
        }
        
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "KeyPad5Button") && (Input.GetMouseButtonUp(0)==true))
        {
            pressedNumber = 5;
            numAssign();
        }
        
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "KeyPad6Button") && (Input.GetMouseButtonUp(0)==true))
        {
            pressedNumber = 6;
            numAssign();
        }
        
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "KeyPad7Button") && (Input.GetMouseButtonUp(0)==true))
        {
            pressedNumber = 7;
            numAssign();
        }
        
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "KeyPad8Button") && (Input.GetMouseButtonUp(0)==true))
        {
            pressedNumber = 8;
            numAssign();
        }
        
        if (RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "KeyPad9Button") && (Input.GetMouseButtonUp(0)==true))
        {
            pressedNumber = 9;
            numAssign();
        }
        
        // This only raises the flag. Update evaluates it in the same frame, right after this call
        // returns.
        if ((Input.GetMouseButtonUp(0)==true) && RuntimeServices.EqualityOperator(WhatAmILookingAt.currentObject, "KeyPadEnterButton"))
        {
            enterButton = true;
        }
    }
    
    public virtual void numAssign()
    {
        // counter picks the slot; with 4 and above no slot is written, but counter still goes up.
        switch (counter)
        {
        	case 0:
        	{
                keyCodePosOne = pressedNumber;
                break;
            }
        	case 1:
        	{
                
                keyCodePosTwo = pressedNumber; 
                break; 
            }
            
        	case 2:
        	{
                keyCodePosThree = pressedNumber; 
                break;
            }
        	case 3:
        	{
                keyCodePosFour = pressedNumber; 
                break;
            }
        }
        
        counterAdd();
        
    }
    
    public virtual void counterAdd()
    {
        counter = counter + 1;
    }

    public virtual void Main(){}
}
