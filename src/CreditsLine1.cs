/*
 * Runs a timed credits sequence as a coroutine from Start on this object's TextMesh. The cursor is
 * locked, four captions follow one another, and after 40.3 s in total the cursor is freed and the
 * scene with build index 1 is loaded.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class CreditsLine1 : MonoBehaviour
    {
    public virtual IEnumerator Start()
    {
        Screen.lockCursor = true;
        
        ((TextMesh) GetComponent(typeof(TextMesh))).text = "Congratulations";

        yield return new WaitForSeconds(10);

        ((TextMesh) GetComponent(typeof(TextMesh))).text = "AldeTra";

        yield return new WaitForSeconds(10);

        ((TextMesh) GetComponent(typeof(TextMesh))).text = "LanleFen";
        yield return new WaitForSeconds(10);

        ((TextMesh) GetComponent(typeof(TextMesh))).text = "Thank You For Playing";

        yield return new WaitForSeconds(10.30f);

        Screen.lockCursor = false;
        
        Application.LoadLevel(1);
    }

    public virtual void Main(){}
}
