/*
 * Spins the object about y at -2 degrees per second. It also swings its z between -8 and 8 on a
 * sine whose phase falls by 0.5 per second, the opposite of scriptWaterMovement1.
 */
using System;

[Serializable]
public class scriptWaterMovement2 : UnityEngine.MonoBehaviour
{
	public float Angle;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Rotate(0, -2 * UnityEngine.Time.deltaTime, 0);
		Angle -= 0.5f * UnityEngine.Time.deltaTime;
		// Wrapping the phase keeps the float from growing without bound in the negative direction.
		if (Angle <= -10000000)
		{
			Angle = 0;
		}

		var position = transform.position;
		position.z = UnityEngine.Mathf.Sin(Angle + UnityEngine.Mathf.Deg2Rad) * 8;
		transform.position = position;
	}

	public virtual void Main()
	{
	}
}
