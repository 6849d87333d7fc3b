/*
 * Locks the cursor, waits 4 seconds, then loads scene 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NextScene : MonoBehaviour
{
	public virtual IEnumerator Start () {
	    Screen.lockCursor = true;
        yield return new WaitForSeconds(4);
        Application.LoadLevel(1);
			
	}
							
}
