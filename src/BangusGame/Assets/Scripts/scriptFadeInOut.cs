/*
 * Fades guiTexture alpha at 0.5 per second, so a full fade takes about two seconds. FadeIn runs
 * alpha from 1 to 0 and FadeOut from 0 to 1. Other scripts set FadeOut or FadeIn to true and poll
 * IsFading and FadeOutFinished. When a fade completes, its trigger flag clears and its Finished
 * flag is set. FadeInFlag and FadeOutFlag make the start-of-fade alpha reset happen once per fade.
 */
using UnityEngine;

[System.Serializable]
public class scriptFadeInOut : MonoBehaviour
{
	public bool FadeIn;
	
	public bool FadeOut;
	
	public float FadingTimer;
	
	public bool FadeInFinished;
	
	public bool FadeOutFinished;
	
	public bool IsFading;
	
	public int FadeInFlag;
	
	public int FadeOutFlag;
	
	public virtual void Start ()
	{
		Color color;

		// Sets the starting alpha before the first Update, so the first frame does not show the
		// wrong opacity.
		if(FadeIn)
		{
			color = guiTexture.color;
			color.a = 1;
			guiTexture.color = color;
		}

		if(FadeOut)
		{
			color = guiTexture.color;
			color.a = 0;
			guiTexture.color = color;
		}
	}
	
	public virtual void Update ()
	{
		Color color;

		if(FadeIn)
		{
			if(FadeInFlag == 0)
			{
				FadeInFlag = 1;
				color = guiTexture.color;
				color.a = 1;
				guiTexture.color = color;
				guiTexture.enabled = true;
			}

			IsFading = true;
			// The Finished flag is cleared on every fading frame, so a true value left over from
			// an earlier fade does not end the new one early.
			FadeInFinished = false;
			color = guiTexture.color;
			// At 60 fps, deltaTime is about 0.0167, so alpha drops by about 0.0083 per frame.
			color.a -= 0.5f * Time.deltaTime;
			guiTexture.color = color;
			if(guiTexture.color.a < 0)
			{
				color = guiTexture.color;
				color.a = 0;
				guiTexture.color = color;
				FadeInFinished = true;
				FadeIn = false;
				// The texture is disabled after a fade-in. A fade-out leaves it enabled at alpha
				// 1, so the screen stays covered until the caller loads a level.
				guiTexture.enabled = false;

				IsFading = false;

				FadeInFlag = 0;
			}
		}

		if(FadeOut)
		{
			if(FadeOutFlag == 0)
			{
				FadeOutFlag = 1;
				color = guiTexture.color;
				color.a = 0;
				guiTexture.color = color;
				guiTexture.enabled = true;
			}

			IsFading = true;
			FadeOutFinished = false;
			color = guiTexture.color;
			color.a += 0.5f * Time.deltaTime;
			guiTexture.color = color;
			if(guiTexture.color.a > 1)
			{
				color = guiTexture.color;
				color.a = 1;
				guiTexture.color = color;
				FadeOutFinished = true;
				FadeOut = false;
				IsFading = false;
				
				FadeOutFlag = 0;
			}
		}
	}
	
	public virtual void Main ()
	{
	}
}
