/*
 * Lets the player leave this screen with Escape. The key is ignored while a fade runs; otherwise
 * it starts a fade-out, and once that fade-out finishes the BangusGame scene is loaded.
 */
using System;

[Serializable]
public class scriptInfo : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject goFadeInOut;

	public scriptFadeInOut ScriptFadeInOut;

	public int nFadeInOutID;

	public virtual void Start()
	{
		ScriptFadeInOut = (scriptFadeInOut)goFadeInOut.GetComponent(typeof(scriptFadeInOut));
	}

	public virtual void Update()
	{
		if (!ScriptFadeInOut.IsFading && UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			ScriptFadeInOut.FadeOut = true;
			nFadeInOutID = 1;
		}

		if (ScriptFadeInOut.FadeOutFinished && nFadeInOutID == 1)
		{
			UnityEngine.Application.LoadLevel("BangusGame");
		}
	}

	public virtual void Main()
	{
	}
}
