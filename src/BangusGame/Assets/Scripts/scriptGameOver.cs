/*
 * A result screen. It reads the saved level state and enables its two buttons only while no fade
 * runs. A click fades out, then loads MenuMain (button 1) or writes starting values to the
 * progress keys and loads Level1 (button 2).
 */
using UnityEngine;

[System.Serializable]
public class scriptGameOver : MonoBehaviour
{
	public GUIText txtMessage;
	
	public int nPreviousLevel;
	
	public int nLevel;
	
	public int nGoal;
	
	public float nTimer;
	
	public int nCollectedBangus;
	
	public GameObject goFadeInOut;
	
	public scriptFadeInOut ScriptFadeInOut;
	
	public int nButtonID;
	
	public bool EnableControls;
	
	public int nControlsInitFlag;
	
	public GameObject goButton1;
	
	public scriptGUIButton ScriptButton1;
	
	public GameObject goButton2;
	
	public scriptGUIButton ScriptButton2;
	
	public scriptGameOver()
	{
	
		nLevel = 1;
		
		nGoal = 20;
		
		nTimer = 180;
	}
	
	public virtual void Start()
	{
		nPreviousLevel = PlayerPrefs.GetInt("gPreviousLevel");
		nLevel = PlayerPrefs.GetInt("gLevel");
		nGoal = PlayerPrefs.GetInt("gGoal");
		nTimer = PlayerPrefs.GetFloat("gTimer");
		nCollectedBangus = PlayerPrefs.GetInt("gCollectedBangus");
		ScriptFadeInOut = (goFadeInOut.GetComponent(typeof(scriptFadeInOut)) as scriptFadeInOut);
		ScriptButton1 = (goButton1.GetComponent(typeof(scriptGUIButton)) as scriptGUIButton);
		ScriptButton2 = (goButton2.GetComponent(typeof(scriptGUIButton)) as scriptGUIButton);
	}
	
	public virtual void Update()
	{
		txtMessage.text = string.Empty;
		
		// Buttons are disabled during a fade, which also resets their click state.
		if(ScriptFadeInOut.IsFading)
		{
			ScriptButton1.Enabled = false;
			ScriptButton2.Enabled = false;
		}
		else if(ScriptFadeInOut.IsFading == false)
		{
			ScriptButton1.Enabled = true;
			ScriptButton2.Enabled = true;

			// Button 1 is tested first, so if both report a click, button 1 wins.
			if(ScriptButton1.IsClicked == true)
			{
				ScriptFadeInOut.FadeOut = true;
				nButtonID = 1;
			}
			else if(ScriptButton2.IsClicked == true)
			{
				ScriptFadeInOut.FadeOut = true;
				nButtonID = 2;
			}
		}
		
		// nButtonID remembers which button started the fade, to pick the destination once
		// FadeOutFinished is set.
		if(ScriptFadeInOut.FadeOutFinished && nButtonID == 1){Application.LoadLevel("MenuMain");}
		if(ScriptFadeInOut.FadeOutFinished && nButtonID == 2)
		{
			// Writes the level-1 starting state (goal 20, timer 180, nothing collected) before
			// loading Level1.
			PlayerPrefs.SetInt("gPreviousLevel",0);
			PlayerPrefs.SetInt("gLevel",1);
			PlayerPrefs.SetInt("gGoal",20);
			PlayerPrefs.SetFloat("gTimer",180);
			PlayerPrefs.SetInt("gCollectedBangus",0);
			PlayerPrefs.SetFloat("gMoveForwardSpeedLevel",20);
			Application.LoadLevel("Level1");
		}
	}
	
	public virtual void Main()
	{
	}
}
