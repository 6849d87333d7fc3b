/*
 * A coroutine that lifts key4 by 0.001 units for 300 steps, 0.3 units in all, and then destroys
 * this object.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class FloatKey4 : MonoBehaviour
{
	public Transform key4;

	public virtual IEnumerator rising()
	{
		for (int i = 0; i < 300; i++)
		{
			Vector3 position = key4.position;
			position.y = key4.position.y + 0.001f;
			key4.position = position;
			yield return new WaitForSeconds(0.01f);
		}
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
