/*
 * On start, a coroutine keeps the ad component disabled for ten seconds and then loads
 * LevelToLoad. It then re-enables ads, calls the interstitial-closed handler six seconds later and
 * loads LevelToLoad again after one more second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class addrefresher : MonoBehaviour
{
	public PlayAdsSample addlift;
	
	public string LevelToLoad;

	public addrefresher ()
	{
		LevelToLoad = string.Empty;
	}

	public virtual void Start ()
	{
		StartCoroutine(PlayAdds());
	}
	
	public virtual IEnumerator PlayAdds ()
	{
		addlift.enabled = false;
		yield return new WaitForSeconds(10);
		Application.LoadLevel(LevelToLoad);
		addlift.enabled = true;
		yield return new WaitForSeconds(6);
		addlift.PlayAds_InterstitialClosed ();
		yield return new WaitForSeconds(1);
		Application.LoadLevel(LevelToLoad);
	}
	
	public virtual void Update ()
	{

	}
	
	public virtual void Main ()
	{
	}
}
