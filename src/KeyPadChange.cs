using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class KeyPadChange : MonoBehaviour
    {
    
    public  Material unlock;
    
    public  Material denied;
    
    public  Material locked;
    
    public  AudioClip  audioUnlocked;
    
    public  AudioClip  audioDenied;
    
    public  bool  doorOpen;
    

    public virtual void screenChange()
    {
        audio.clip = audioUnlocked;
        audio.Play();
        
        renderer.material = unlock;
        
        // youWinDoorOpen polls doorOpen every frame and starts swinging the door once it is set.
        doorOpen = true;
    }
    
    public virtual IEnumerator deny()
    {
        audio.clip = audioDenied;
        audio.Play();
        
        renderer.material = denied;
        
        // The denied screen stays up for 3 s, then returns to the locked material unless the door
        // has been opened meanwhile.
        yield return new WaitForSeconds(3);
        
        if (!doorOpen)
            renderer.material = locked;
    }

    public virtual void Main(){}
}
