/*
 * Shows the result screen after a level is won. Start reads the level state that the previous
 * scene saved in PlayerPrefs, and Update prints the collected count and the timer. While the fade
 * object reports a fade in progress, both buttons are disabled; once it is idle, a click starts a
 * fade-out and records which button was pressed. Only when the fade-out finishes does Update act
 * on that choice: it either returns to the main menu or writes the next level's settings to
 * PlayerPrefs and loads that level's scene.
 */
using System;

[Serializable]
public class scriptGameOverSuccess : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUIText txtMessage;

	public int nPreviousLevel;

	public int nLevel = 1;

	public int nGoal = 20;

	public float nTimer = 180f;

	public int nCollectedBangus;

	public UnityEngine.GameObject goFadeInOut;

	public scriptFadeInOut ScriptFadeInOut;

	public int nButtonID;

	public bool EnableControls;

	public int nControlsInitFlag;

	public UnityEngine.GameObject goButton1;

	public scriptGUIButton ScriptButton1;

	public UnityEngine.GameObject goButton2;

	public scriptGUIButton ScriptButton2;

	public virtual void Start()
	{
		nPreviousLevel = UnityEngine.PlayerPrefs.GetInt("gPreviousLevel");
		nLevel = UnityEngine.PlayerPrefs.GetInt("gLevel");
		nGoal = UnityEngine.PlayerPrefs.GetInt("gGoal");
		nTimer = UnityEngine.PlayerPrefs.GetFloat("gTimer");
		nCollectedBangus = UnityEngine.PlayerPrefs.GetInt("gCollectedBangus");
		// The component lookups happen once here, so goFadeInOut, goButton1 and goButton2 must be
		// assigned in the Inspector before the scene starts, since every Update depends on them.
		ScriptFadeInOut = (scriptFadeInOut)goFadeInOut.GetComponent(typeof(scriptFadeInOut));
		ScriptButton1 = (scriptGUIButton)goButton1.GetComponent(typeof(scriptGUIButton));
		ScriptButton2 = (scriptGUIButton)goButton2.GetComponent(typeof(scriptGUIButton));
	}

	public virtual void Update()
	{
		// The text is rebuilt every frame, and the cast truncates the timer, so a value of 179.8
		// is shown as 179.
		txtMessage.text = "You have collected " + nCollectedBangus + " Bangus\n" + "In " + (int)nTimer + " Second(s)\n" + "You may proceed to the next Level.....";
		if (ScriptFadeInOut.IsFading)
		{
			ScriptButton1.Enabled = false;
			ScriptButton2.Enabled = false;
		}
		else if (!ScriptFadeInOut.IsFading)
		{
			ScriptButton1.Enabled = true;
			ScriptButton2.Enabled = true;
			// Button 1 is checked first, so if both buttons report a click in the same frame,
			// button 1 wins.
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
			}
		}

		// nButtonID stays 0 until a click, so a fade-out that finishes without a click loads
		// nothing.
		if (ScriptFadeInOut.FadeOutFinished && nButtonID == 1)
		{
			UnityEngine.Application.LoadLevel("MenuMain");
		}

		if (ScriptFadeInOut.FadeOutFinished && nButtonID == 2)
		{
			// Each branch sets the next goal (30 after level 1, 50 after level 2), resets the
			// timer to 180 and the count to 0, and then loads the scene, so the next level starts
			// with fresh values under the same keys that Start reads.
			if (nLevel == 1)
			{
				UnityEngine.PlayerPrefs.SetInt("gPreviousLevel", 1);
				UnityEngine.PlayerPrefs.SetInt("gLevel", 2);
				UnityEngine.PlayerPrefs.SetInt("gGoal", 30);
				UnityEngine.PlayerPrefs.SetFloat("gTimer", 180f);
				UnityEngine.PlayerPrefs.SetInt("gCollectedBangus", 0);
				UnityEngine.PlayerPrefs.SetFloat("gMoveForwardSpeedLevel", 20f);
				UnityEngine.Application.LoadLevel("Level2");
			}

			if (nLevel == 2)
			{
				UnityEngine.PlayerPrefs.SetInt("gPreviousLevel", 2);
				UnityEngine.PlayerPrefs.SetInt("gLevel", 3);
				UnityEngine.PlayerPrefs.SetInt("gGoal", 50);
				UnityEngine.PlayerPrefs.SetFloat("gTimer", 180f);
				UnityEngine.PlayerPrefs.SetInt("gCollectedBangus", 0);
				UnityEngine.PlayerPrefs.SetFloat("gMoveForwardSpeedLevel", 20f);
				UnityEngine.Application.LoadLevel("Level3");
			}
		}
	}

	public virtual void Main()
	{
	}
}
