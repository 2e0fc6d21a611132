using System;

[Serializable]
public class scriptWaterMovement1 : UnityEngine.MonoBehaviour
{
	public float Angle;

	public scriptWaterMovement1()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Rotate(0, 2 * UnityEngine.Time.deltaTime, 0);
		Angle += 0.5f * UnityEngine.Time.deltaTime;
		if (Angle >= 10000000)
		{
			Angle = 0;
		}

		var num = 0 + UnityEngine.Mathf.Sin(Angle + 0.0174532924f) * 8;
		var vector = transform.position;
		float z;
		vector.z = z = num;
		transform.position = vector;
	}

	public virtual void Main()
	{
	}
}
