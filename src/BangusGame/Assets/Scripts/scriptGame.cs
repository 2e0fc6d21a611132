/*
 * Runs one level. Start loads level, goal and best score from PlayerPrefs. While EnableControls is
 * set, nTimer counts down from 180, and P toggles pause through Time.timeScale. A level ends by
 * starting a fade-out and storing an outcome code in nFadeInOutID. After the fade, code 2 (goal
 * reached) saves progress and loads GameOverSuccess for levels up to 2, or AbsoluteGameFinished at
 * level 3. Code 3 (time nearly out) saves and loads GameOver. OnGUI copies the values into GUIText
 * fields.
 */
using UnityEngine;

[System.Serializable]
public class scriptGame : MonoBehaviour
{
	public int nPreviousLevel;
	
	public int nLevel;
	
	public int nGoal;
	
	public float nTimer;
	
	public int nCollectedBangus;

	public int HighScore;
	
	public AudioSource asWater;
	
	public GUIText txtLevel;
	
	public GUIText txtGoal;
	
	public GUIText txtCollectedBangus;
	
	public GUIText txtTimer;
	
	public GUIText txtPaused;
	
	public int nPaused;
	
	public GameObject goFadeInOut;
	
	public scriptFadeInOut ScriptFadeInOut;
	
	public int nFadeInOutID;
	
	public bool EnableControls;
	
	public int nInitFlag;
	
	public scriptGame ()
	{
		// Start overwrites nLevel and nGoal with saved values, so these defaults do not reach play
		// through Start.
		nLevel = 1;
		nGoal = 20;
		nTimer = 180;
	}
	
	public virtual void Start ()
	{
		nPreviousLevel = PlayerPrefs.GetInt("gPreviousLevel");
		nLevel = PlayerPrefs.GetInt("gLevel");
		nGoal = PlayerPrefs.GetInt("gGoal");
		HighScore = PlayerPrefs.GetInt("HighScore");
		nTimer = 180;
		ScriptFadeInOut = (goFadeInOut.GetComponent(typeof(scriptFadeInOut)) as scriptFadeInOut);
		txtPaused.text = string.Empty;
	}
	
	public virtual void TimeFinish ()
	{
		if(nTimer <= 0) { nTimer = 0; } 
	}
	
	public virtual void Update ()
	{

		TimeFinish ();

		if(nCollectedBangus > HighScore)
		{
			HighScore = nCollectedBangus;
		}

		// Pausing both sets timeScale to 0 and clears EnableControls, so the clock stops while
		// paused.
		if(EnableControls){nTimer -= Time.deltaTime;}



		// nFadeInOutID 0 means no outcome yet. Once an outcome is set, this block no longer runs,
		// so that outcome cannot be replaced.
		if(ScriptFadeInOut.IsFading == false && nFadeInOutID == 0)
		{
		
			// Enables controls on the first two idle frames. After that, only unpausing turns them
			// back on.
			if(nInitFlag == 0)
			{
				nInitFlag = 1;
				EnableControls = true;
			}

			else if(nInitFlag == 1)
			{
				nInitFlag = 2;
				EnableControls = true;
			}

			if(Input.GetKeyDown(KeyCode.Escape))
			{

			}
			
			else if(Input.GetKeyDown(KeyCode.P))
			{
				if(nPaused == 0)
				{
					Time.timeScale = 0;
					nPaused = 1;
					txtPaused.enabled = true;
					txtPaused.text = "Paused";
					EnableControls = false;
				}
				else if(nPaused == 1)
				{
					Time.timeScale = 1;
					nPaused = 0;
				
					txtPaused.text = string.Empty;
					txtPaused.enabled = false;
					EnableControls = true;
					
				}
			}

			 if(nTimer <= 1.0f)
			{
				ScriptFadeInOut.FadeOut = true;
				EnableControls = false;
				nFadeInOutID = 3;
			}
			
			// Checked after the timer test, so if the goal is met on the frame the timer drops to
			// 1, code 2 wins.
			if(nCollectedBangus >= nGoal)
			{
				ScriptFadeInOut.FadeOut = true;
				EnableControls = false;
				nFadeInOutID = 2;
			}
		}

		if(ScriptFadeInOut.IsFading)
		{
			// Restores timeScale during a fade, since scriptFadeInOut advances with deltaTime and
			// would stall at timeScale 0.
			Time.timeScale = 1;
			txtPaused.text = string.Empty;
			EnableControls = false;
		}

		if(ScriptFadeInOut.FadeOutFinished && nFadeInOutID == 1){Application.LoadLevel("MenuMain");}
		else if(ScriptFadeInOut.FadeOutFinished && nFadeInOutID == 2 && nLevel <= 2)
		{
			PlayerPrefs.SetInt("gPreviousLevel", nPreviousLevel);
			PlayerPrefs.SetInt("gLevel", nLevel);
			PlayerPrefs.SetInt("gGoal", nGoal);
			PlayerPrefs.SetFloat("gTimer", nTimer);
			PlayerPrefs.SetInt("gCollectedBangus", nCollectedBangus);
			PlayerPrefs.SetInt("HighScore", HighScore);
			Application.LoadLevel("GameOverSuccess");
		}
		else if(ScriptFadeInOut.FadeOutFinished && nFadeInOutID == 2 && nLevel == 3){Application.LoadLevel("AbsoluteGameFinished");}
		
		else if(ScriptFadeInOut.FadeOutFinished && nFadeInOutID == 3)
		{
			PlayerPrefs.SetInt("gPreviousLevel", nPreviousLevel);
			PlayerPrefs.SetInt("gLevel", nLevel);
			PlayerPrefs.SetInt("gGoal", nGoal);
			PlayerPrefs.SetFloat("gTimer", nTimer);
			PlayerPrefs.SetInt("gCollectedBangus", nCollectedBangus);
			Application.LoadLevel("GameOver");
		}
	}
	
	public virtual void OnGUI ()
	{
		txtLevel.text = string.Empty+nLevel;
		txtGoal.text = string.Empty+nGoal+" Bangus";
		txtCollectedBangus.text = string.Empty+nCollectedBangus;
		// The cast truncates, so 12.9 seconds shows as 12.
		txtTimer.text = string.Empty+(int)nTimer;
	}
	
	public virtual void Main ()
	{
	}
}
