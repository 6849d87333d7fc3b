/*
 * When a collider tagged Player enters this trigger, this reports a win through KongregateAPI,
 * enables the FadeOut component on playerCamera, and loads scene 3 two seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EndGame : MonoBehaviour
{
    public GameObject playerCamera; 
    public int gameCompleted;
    public KongregateAPI kong;

	public virtual IEnumerator OnTriggerEnter (Collider player) {
	
    	if (player.tag == "Player") {
			 
    	
    	KongregateAPI.win();
   		
    	(playerCamera.GetComponent(typeof(FadeOut)) as FadeOut).enabled = true;
    	yield return new WaitForSeconds(2);
    	Application.LoadLevel(3);
    }
    
    }

	public virtual void Main () {
		kong = GetComponent(typeof(KongregateAPI)) as KongregateAPI;
	}
    
}
