/*
 * Draws a full-screen texture whose alpha moves toward 1 or 0 at fadeSpeed per second, and fadeOut
 * and fadeIn only pick the direction.
 */
using UnityEngine;

[System.Serializable]
public class FadeOut : MonoBehaviour
{
	
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	private float alpha= 1.0f;
	private int fadeDir = -1;
	
	
	public virtual void OnGUI(){
	   // OnGUI can run several times per frame, so alpha advances only on Repaint; at 0.3 per
	   // second a fade from 0 to 1 takes about 3.3 seconds.
	   if (Event.current.type == EventType.Repaint)
	      alpha += fadeDir * fadeSpeed * Time.deltaTime;
	   alpha = Mathf.Clamp01(alpha);
	   
	   Color thisColor = GUI.color;
	   thisColor.a = alpha;
	   GUI.color = thisColor;
	   
	   GUI.depth = drawDepth;
	   GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
	}
	
	public virtual void fadeIn(){
		fadeDir = -1;
	}
	
	public virtual void fadeOut(){
		fadeDir = 1;
	}
	
	public virtual void Start(){
		// The clamp turns -1 into 0 on the first OnGUI, so the overlay starts transparent and
		// fades in.
		alpha = -1;
		fadeOut();
	}
							
}
