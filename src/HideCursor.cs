/*
 * Every frame locks and then unlocks the cursor, and keeps it hidden.
 */
using UnityEngine;
 
[System.Serializable]
public class HideCursor : MonoBehaviour
    {
    public virtual void Update()
    {
        Screen.lockCursor = true;
        Screen.lockCursor = false;
        Screen.showCursor = false;
    }

    public virtual void Main(){}
}
