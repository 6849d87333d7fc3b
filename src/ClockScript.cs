/*
 * Drives an analogue clock. Start turns the hands to the system time, and about once a second a
 * tick moves the second hand 6 degrees. The minute and hour hands step when their counters reach
 * fullMinuteHour.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ClockScript : UnityEngine.MonoBehaviour
{
	public AudioClip tick;
	public bool control = true;

	public Transform secondHand;
	public Transform minuteHand;
	public Transform hourHand;
	
	public int fullMinuteHour = 60;
	public int secondCount;
	public int minuteCount;
	public int hourCount;
	public DateTime clockStartTime = System.DateTime.Now;

	public virtual void Start()
	{
		setClockTime();
	}
	
	public virtual void Update()
	{
		// A coroutine starts every frame, but control lets only one of them wait at a time; the
		// others return at once.
		StartCoroutine(tock());
	}
	
	public virtual IEnumerator tock()
	{
		if (control)
		{
			control = false;
			yield return new WaitForSeconds(1);
			audio.Play();
			secondHand.Rotate(Vector3.up * 6);
			control = true;
			secondCount++;
			if (secondCount == fullMinuteHour)
			{
				minuteHand.Rotate(Vector3.up * 6);
				secondCount = 0;
				minuteCount++;
			}
			if (minuteCount == fullMinuteHour)
			{
				hourHand.Rotate(Vector3.up * 30);
				minuteCount = 0;
			}
		}
	}
	
	public virtual void setClockTime()
	{
		// Example: at 14:20:30 the hands turn 180, 120 and 420 degrees, and 420 equals 60 degrees,
		// the 2 o'clock position.
		secondHand.Rotate(Vector3.up * (clockStartTime.Second * 6));
		minuteHand.Rotate(Vector3.up * (clockStartTime.Minute * 6));
		hourHand.Rotate(Vector3.up * (clockStartTime.Hour * 30));
		secondCount = clockStartTime.Second;
		minuteCount = clockStartTime.Minute;
		hourCount = clockStartTime.Hour;
	}

    public virtual void Main () { }
}
