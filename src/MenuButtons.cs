/*
 * Locks the cursor every frame, and on Return plays KeyOpen on introOpen, enables the FadeOut on
 * otherObject one second later and loads scene 2 three seconds after that.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MenuButtons : MonoBehaviour
{
	
	public GameObject otherObject;
	public GameObject introOpen;


	public virtual void Update () {
		Screen.lockCursor = true;
		 
		if(Input.GetKeyDown(KeyCode.Return)){
    		
    		startGameKey ();
    		// Each Return press starts its own coroutine.
    		StartCoroutine(doThis());
    		
		}
	}
	
	public virtual IEnumerator doThis(){
   		yield return new WaitForSeconds(1);
		(otherObject.GetComponent(typeof(FadeOut)) as FadeOut).enabled = true;
		yield return new WaitForSeconds(3);
		Application.LoadLevel(2);
    }
	
	
	public virtual void startGameKey () 
	{
	
		introOpen.animation.Play("KeyOpen");
	}
	
	public virtual void Main () {
		introOpen = GameObject.Find("introKey");
	}
	
	
}
