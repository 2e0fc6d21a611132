/*
 * Counts TimeToDestroy down by each frame's elapsed time and destroys the GameObject once it
 * reaches zero; the default is two seconds.
 */
using UnityEngine;

[System.Serializable]
public class AutoDestroyOntime : MonoBehaviour
{
	public float TimeToDestroy;

	public AutoDestroyOntime()
	{
		TimeToDestroy = 2f;
	}

	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		TimeToDestroy -= Time.deltaTime;
		if(TimeToDestroy <= 0)
		{
			Destroy(gameObject);
		}
	}

	public virtual void Main ()
	{
	}
}
