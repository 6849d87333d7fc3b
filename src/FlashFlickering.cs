/*
 * Blinks this object's Light. By default it stays on for timeOn (0.1 s) and off for timeOff (0.5
 * s), toggling in Update whenever the time passes changeTime.
 */
using UnityEngine;
 
[System.Serializable]
public class FlashFlickering : MonoBehaviour
    {
    
    public  float  timeOn;
    
    public  float  timeOff;
    
    private  float 	changeTime;
    
    public FlashFlickering() 
    {
        timeOn = 0.1f;
        timeOff = 0.5f;
    }

    public virtual void Update()
    {
        // changeTime starts at 0, so the first frame toggles at once. After that, each toggle
        // schedules the next.
        if (Time.time > changeTime)
        {
            light.enabled = !light.enabled;
            if (light.enabled)
            {
                changeTime = Time.time + timeOn;
            }
            else
            {
                changeTime = Time.time + timeOff;
            }
        }
    }

    public virtual void Main(){}
}
