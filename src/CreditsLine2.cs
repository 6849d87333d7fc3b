/*
 * Shows a timed credit line on this object's TextMesh with the cursor locked: blank for 10
 * seconds, then two role titles for 10 seconds each, then blank again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CreditsLine2 : MonoBehaviour
{
    // Use this for initialization
    public virtual IEnumerator Start()
    {
		Screen.lockCursor = true;

		(GetComponent(typeof(TextMesh)) as TextMesh).text = "";
		yield return new WaitForSeconds(10);
		(GetComponent(typeof(TextMesh)) as TextMesh).text = "Lead Programmer/Level Design/Artwork/Sound Effects/Music/Animation";
		yield return new WaitForSeconds(10);
		(GetComponent(typeof(TextMesh)) as TextMesh).text = "Lead Graphics Designer/Modeller";
		yield return new WaitForSeconds(10);
		(GetComponent(typeof(TextMesh)) as TextMesh).text = "";
    }
}
