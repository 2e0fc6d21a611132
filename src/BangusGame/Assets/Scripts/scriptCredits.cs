/*
 * Scrolls a credits texture upward at 50 pixels per second and wraps it back to y -2260 once it
 * passes 170. On Escape it asks scriptFadeInOut to fade out, then loads MenuMain when that fade
 * finishes. Both scrolling and input wait while a fade is running.
 */
using UnityEngine;

[System.Serializable]
public class scriptCredits : MonoBehaviour
{
	public GUITexture guitexCredits;
	
	public GameObject goFadeInOut;
	
	public scriptFadeInOut ScriptFadeInOut;
	
	public int nFadeInOutID;
	
	public virtual void Start ()
	{
		ScriptFadeInOut = (goFadeInOut.GetComponent(typeof(scriptFadeInOut)) as scriptFadeInOut);
		guitexCredits.pixelInset = new Rect(guitexCredits.pixelInset.x, -2260, guitexCredits.pixelInset.width, guitexCredits.pixelInset.height);
	}
	
	public virtual void Update ()
	{

		if(ScriptFadeInOut.IsFading == false)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				ScriptFadeInOut.FadeOut = true;
				nFadeInOutID = 1;
			}
			// The loop spans 170 - (-2260) = 2430 pixels, so at 50 px/s one pass takes about 48.6
			// seconds.
			guitexCredits.pixelInset = new Rect(guitexCredits.pixelInset.x, guitexCredits.pixelInset.y + (50 * Time.deltaTime), guitexCredits.pixelInset.width, guitexCredits.pixelInset.height);
			if(guitexCredits.pixelInset.y > 170)
			{
				guitexCredits.pixelInset = new Rect(guitexCredits.pixelInset.x, -2260, guitexCredits.pixelInset.width, guitexCredits.pixelInset.height);
			}
		}

		// nFadeInOutID records that Escape started this fade, so a fade-out begun any other way
		// does not load the menu.
		if(ScriptFadeInOut.FadeOutFinished && nFadeInOutID == 1){Application.LoadLevel("MenuMain");}
	}
	
	public virtual void Main ()
	{
	}
}
