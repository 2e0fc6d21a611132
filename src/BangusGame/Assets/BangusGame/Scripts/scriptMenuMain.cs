/*
 * Runs a three-button main menu through a shared fade object. While no fade is running, it labels
 * the hovered button and, on a click, starts a fade-out and stores the button in nButtonID; during
 * any fade all buttons are disabled. When the fade-out finishes, the stored choice is acted on:
 * Play seeds the level-1 values in PlayerPrefs and loads Level1, Info loads the Info scene, and
 * Exit quits the application.
 */
using System;

[Serializable]
public class scriptMenuMain : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject goButton1;

	public scriptGUIButton ScriptButton1;

	public UnityEngine.GameObject goButton2;

	public scriptGUIButton ScriptButton2;

	public UnityEngine.GameObject goButton3;

	public scriptGUIButton ScriptButton3;

	public int nButtonID;

	public UnityEngine.GUIText guitxt;

	public UnityEngine.GameObject goFadeInOut;

	public scriptFadeInOut ScriptFadeInOut;

	public virtual void Start()
	{
		ScriptButton1 = (scriptGUIButton)goButton1.GetComponent(typeof(scriptGUIButton));
		ScriptButton2 = (scriptGUIButton)goButton2.GetComponent(typeof(scriptGUIButton));
		ScriptButton3 = (scriptGUIButton)goButton3.GetComponent(typeof(scriptGUIButton));
		ScriptFadeInOut = (scriptFadeInOut)goFadeInOut.GetComponent(typeof(scriptFadeInOut));
	}

	public virtual void Update()
	{
		if (!ScriptFadeInOut.IsFading)
		{
			// The label is cleared first so it goes blank when nothing is hovered. The nested
			// checks give button 1 priority over button 2, and button 2 over button 3, for both
			// hover and click.
			guitxt.text = string.Empty;
			if (ScriptButton1.IsMouseOver)
			{
				guitxt.text = "Play";
			}
			else
			{
				if (ScriptButton2.IsMouseOver)
				{
					guitxt.text = "Info";
				}
				else
				{
					if (ScriptButton3.IsMouseOver)
					{
						guitxt.text = "Exit";
					}
				}
			}

			if (ScriptButton1.IsClicked)
			{
				ScriptFadeInOut.FadeOut = true;
				nButtonID = 1;
			}
			else
			{
				if (ScriptButton2.IsClicked)
				{
					ScriptFadeInOut.FadeOut = true;
					nButtonID = 2;
				}
				else
				{
					if (ScriptButton3.IsClicked)
					{
						ScriptFadeInOut.FadeOut = true;
						nButtonID = 3;
					}
				}
			}
		}

		if (ScriptFadeInOut.IsFading)
		{
			ScriptButton1.Enabled = false;
			ScriptButton2.Enabled = false;
			ScriptButton3.Enabled = false;
		}

		if (!ScriptFadeInOut.IsFading)
		{
			ScriptButton1.Enabled = true;
			ScriptButton2.Enabled = true;
			ScriptButton3.Enabled = true;
		}

		if (ScriptFadeInOut.FadeOutFinished && nButtonID == 1)
		{
			// These keys are the starting state that the result screen and the fish script read:
			// level 1, goal 20, a 180-second timer, nothing collected yet, and a fish speed of 20.
			UnityEngine.PlayerPrefs.SetInt("gPreviousLevel", 0);
			UnityEngine.PlayerPrefs.SetInt("gLevel", 1);
			UnityEngine.PlayerPrefs.SetInt("gGoal", 20);
			UnityEngine.PlayerPrefs.SetFloat("gTimer", 180f);
			UnityEngine.PlayerPrefs.SetInt("gCollectedBangus", 0);
			UnityEngine.PlayerPrefs.SetFloat("gMoveForwardSpeedLevel", 20f);
			UnityEngine.Application.LoadLevel("Level1");
		}

		if (ScriptFadeInOut.FadeOutFinished && nButtonID == 2)
		{
			UnityEngine.Application.LoadLevel("Info");
		}

		if (ScriptFadeInOut.FadeOutFinished && nButtonID == 3)
		{
			UnityEngine.Application.Quit();
		}
	}

	public virtual void OnGUI()
	{
	}

	public virtual void Main()
	{
	}
}
