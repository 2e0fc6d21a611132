/*
 * Clicking the fish spawns CacthEffect at its position and runs a timed catch sequence on the
 * scriptMilkFish component of the same object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class mouseCatchFish : MonoBehaviour
{
	public GameObject MainMenu;
	
	public GameObject CacthEffect;
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnMouseDown ()
	{
		StartCoroutine(Catch());
	}
	
	public virtual IEnumerator Catch ()
	{
		Instantiate(CacthEffect, transform.position, transform.rotation);
		// With the collider off, the fish takes no more clicks until the sequence ends about 1.2
		// seconds later, so catches can't overlap.
		collider.enabled = false;
		(gameObject.GetComponent(typeof(scriptMilkFish)) as scriptMilkFish).HasGotObject = 0;
		(gameObject.GetComponent(typeof(scriptMilkFish)) as scriptMilkFish).FishwasCatch = true;
		// FishwasCatch stays true for only 0.2 seconds, which gives a short catch signal.
		yield return new WaitForSeconds(0.2f);
		(gameObject.GetComponent(typeof(scriptMilkFish)) as scriptMilkFish).FishwasCatch = false;
		yield return new WaitForSeconds(1);
		collider.enabled = true;
	}
	
	public virtual void Main ()
	{
	}
}
