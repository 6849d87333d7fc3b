/*
 * Bobs this transform's local height on a sine wave while either movement axis is nonzero, and
 * returns it to midpoint when input stops.
 */
using UnityEngine;

[System.Serializable]
public class Headbob : MonoBehaviour
{
	private float timer;

	public float bobbingSpeed = 0.18f;

	public float bobbingAmount = 0.2f;

	public float midpoint = 2f;

	public virtual void Update()
	{
		float waveslice = 0;
		float horizontal = Input.GetAxis("Horizontal");
		float vertical = Input.GetAxis("Vertical");
		if (Mathf.Abs(horizontal) == 0 && Mathf.Abs(vertical) == 0)
		{
			timer = 0;
		}
		else
		{
			// The sine is read before timer advances, so the first moving frame reads sin(0) = 0
			// and the height stays at midpoint.
			waveslice = Mathf.Sin(timer);
			timer += bobbingSpeed;
			if (timer > Mathf.PI * 2)
			{
				timer -= Mathf.PI * 2;
			}
		}
		if (waveslice != 0)
		{
			float translateChange = waveslice * bobbingAmount;
			float totalAxes = Mathf.Abs(horizontal) + Mathf.Abs(vertical);
			// Diagonal input such as 0.7 + 0.7 = 1.4 clamps to 1, so moving diagonally bobs no
			// higher than moving straight.
			totalAxes = Mathf.Clamp(totalAxes, 0.0f, 1.0f);
			translateChange = totalAxes * translateChange;
			Vector3 localPosition = transform.localPosition;
			localPosition.y = midpoint + translateChange;
			transform.localPosition = localPosition;
		}
		else
		{
			Vector3 localPosition = transform.localPosition;
			localPosition.y = midpoint;
			transform.localPosition = localPosition;
		}
	}

	public virtual void Main()
	{
	}
}
