/*
 * Runs the menu, HUD and end-of-round screen for a timed catch round. Each frame, Update copies
 * the goal and caught count from the scriptGame on MainMenuHandler. It also shows or hides the
 * menu, pause, retry, Bangus and water objects based on the MainMenu, Pause, Playing and
 * showhighscore flags. OnGUI scales the immediate-mode GUI and counts Timer down while Playing.
 * When Timer reaches zero, TimeFinish ends play, writes score and highscore to PlayerPrefs and
 * starts showhighscoredelay, which reveals the score labels and later plays an interstitial.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode()]
[System.Serializable]
public partial class MenuManagerByTELDETEC : MonoBehaviour
{
	/// <summary>
	/// OnGUI divides both screen width and height by this value, so Rects are in virtual units.
	/// With 1200, a 1920x1080 screen gets a scale of (1.6, 0.9).
	/// </summary>
	public float nativeVerticalResolution;
	
	public string Info;
	
	public Rect InfoLabel;

	public GUISkin guiSkin;
	
	public bool MainMenu;

	Matrix4x4 guiMatrix;
	
	/// <summary>
	/// Update indexes entries 0 to 2 directly, so the array needs at least three elements.
	/// </summary>
	public GameObject[] Bangus;
	
	public GameObject MenuGUI;
	
	public bool Pause;
	public GameObject PauseGUI;
	
	public bool Playing;
	
	public GameObject PlayingHud;

	public Rect PlayingLabel;
	
	public int GoalToCatch;
	
	public GameObject MainMenuHandler;
	
	public GUISkin PlayingSkin;
	
	public int PlayingLabelXspacing;
	
	public int PlayingLabelYspacing;
	
	public GameObject[] WaterBG;
	
	/// <summary>
	/// Selects which of the first three WaterBG objects WaterBGManager shows. Any value outside 0
	/// to 2 leaves all three as they were.
	/// </summary>
	public int WaterBGInt;
	
	public float Timer;
	
	public int highscore;
	
	public int score;

	public bool showhighscore;
	
	public GUISkin showhighscoreSkin;

	public GameObject HighScore2d;
	
	public Rect highscoreLabel;
	
	public int highscoreLabelYSpacing;
	
	public PlayAdsSample Adds;

	public GameObject Retry;

	/// <summary>
	/// Shows the banner 50 seconds after Start and hides it 100 seconds later. WaitForSeconds runs
	/// on scaled time, so a timeScale of 0 stretches both waits.
	/// </summary>
	public virtual IEnumerator ShowAdds ()
	{
		yield return new WaitForSeconds(50);
		AdMobPlugin.ShowBannerView ();
		yield return new WaitForSeconds(100);
		AdMobPlugin.HideBannerView ();
	}
	
	public MenuManagerByTELDETEC ()
	{
		nativeVerticalResolution = 1200f;
		Info = string.Empty;
		InfoLabel = new Rect(300, 100, 300, 100);
		PlayingLabel = new Rect(300, 100, 300, 100);
		PlayingLabelXspacing = 100;
		PlayingLabelYspacing = 100;
		highscoreLabel = new Rect(300, 100, 300, 100);
		highscoreLabelYSpacing = 100;
	}

	public virtual void WaterBGManager ()
	{
		if(WaterBGInt == 0)
		{
			WaterBG[0].active = true;
			WaterBG[1].active = false;
			WaterBG[2].active = false;
		}
		if(WaterBGInt == 1)
		{
			WaterBG[1].active = true;
			WaterBG[0].active = false;
			WaterBG[2].active = false;
		}
		if(WaterBGInt == 2)
		{
			WaterBG[2].active = true;
			WaterBG[1].active = false;
			WaterBG[0].active = false;
		}
	}

	/// <summary>
	/// Waits one second before setting showhighscore, which makes OnGUI draw the score labels.
	/// Three seconds after that it plays an interstitial through Adds.
	/// </summary>
	public virtual IEnumerator showhighscoredelay ()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			AdMobPlugin.HideBannerView ();
		}
		yield return new WaitForSeconds(1);
		showhighscore = true;
		yield return new WaitForSeconds(3);
		Adds.PlayAds_ShowSyncInterstitial();
	}

	public virtual void Start ()
	{
		load ();
		if(Application.platform == RuntimePlatform.Android)
		{
			StartCoroutine(ShowAdds());
		}
	}

	/// <summary>
	/// Clamps a negative Timer to zero. Playing is cleared before save and the coroutine run, so
	/// they happen once per round rather than every frame.
	/// </summary>
	public virtual void TimeFinish ()
	{
		if(Timer <= 0)
		{
			Timer = 0;
			if(Playing)
			{
				Playing = false;
				save ();
				StartCoroutine(showhighscoredelay());
			}
		}
	}

	/// <summary>
	/// Saves both values under fixed keys that load reads back.
	/// </summary>
	public virtual void save ()
	{
		PlayerPrefs.SetInt("score",score);		
		PlayerPrefs.SetInt("highscore",highscore);
	}
	
	public virtual void load ()
	{
		// GetInt returns 0 for a key that was never saved, so a first run starts with score and
		// highscore at zero.
		score = PlayerPrefs.GetInt("score");		
		highscore = PlayerPrefs.GetInt("highscore");
	}
	
	public virtual void Update ()
	{
		WaterBGManager ();
		TimeFinish();
		
		GoalToCatch = (MainMenuHandler.GetComponent(typeof(scriptGame)) as scriptGame).nGoal;
		
		// score is overwritten from nCollectedBangus every frame, so any value set on score
		// directly lasts only until the next Update.
		score = (MainMenuHandler.GetComponent(typeof(scriptGame)) as scriptGame).nCollectedBangus;
		
		if(Playing)
		{
			Retry.active = true;
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				if(MainMenu)
				{
					MainMenu = false;
					Playing = true;
				}
				else
				{
					MainMenu = true;
				}
			}
		}
		
		// After Destroy, Unity objects compare equal to null, which the null checks below rely on
		// to skip the destroyed Bangus.
		if(Timer <= 0.5f)
		{
			Destroy(Bangus[0]);
			Destroy(Bangus[1]);
			Destroy(Bangus[2]);
		}

		if(showhighscore)
		{
			Playing = false;
			Retry.active = false;
			if(Application.platform == RuntimePlatform.Android)
			{
				AdMobPlugin.HideBannerView ();
			}
		}
		
		 // Raises highscore as the round goes on, so the value saved by TimeFinish already
		 // includes the current round.
		 if(score > highscore)
		{
			highscore = score;
		}
		
		if(Pause)
		{
			PauseGUI.active = true;
		}
		else 
		{
			PauseGUI.active = false;
		}
		
		// The menu hides the Bangus objects and Retry. Leaving the menu reactivates every Bangus
		// that still exists.
		if(MainMenu)
		{
			
			if(Bangus[0] != null) Bangus[0].active = false;
			if(Bangus[1] != null) Bangus[1].active = false;
			if(Bangus[2] != null) Bangus[2].active = false;
			
			MenuGUI.active = true;

			Retry.active = false;
			
		}
		else
		{
			if(Bangus[0] != null) Bangus[0].active = true;
			if(Bangus[1] != null) Bangus[1].active = true;
			if(Bangus[2] != null) Bangus[2].active = true;
			
			MenuGUI.active = false;
		}		
	}
	
	public virtual void OnGUI ()
	{
		// Scaling this way lets fixed Rects such as PlayingLabel keep the same relative position
		// on any resolution.
		Vector3 guiScale = new Vector3(Screen.width / nativeVerticalResolution, Screen.height / nativeVerticalResolution, 1);
		guiMatrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, guiScale);
		GUI.matrix = guiMatrix;
		
		if(showhighscore)
		{
			GUI.skin = showhighscoreSkin;
			// Rect is a struct, so shifting this copy down by highscoreLabelYSpacing leaves
			// highscoreLabel itself unchanged.
			Rect ScoreLabelProperty = highscoreLabel;
			GUI.Label(ScoreLabelProperty, string.Empty+score);
			ScoreLabelProperty.y += highscoreLabelYSpacing;
			GUI.Label(ScoreLabelProperty, string.Empty+highscore);
		}

		if(MainMenu)
		{
			GUI.skin = guiSkin;
			GUI.Label(InfoLabel, string.Empty+Info);
			// While the menu is shown, Playing is forced off and Timer is reset to 120 on every
			// GUI pass, so a round always starts from 120.
			Playing = false;
			Timer = 120;
		}
		
		if(Playing)
		{
			PlayingHud.active = true;
			GUI.skin = PlayingSkin;
			Rect PlayingLabelProperty = PlayingLabel;
			// OnGUI runs more than once per frame (layout and repaint events). Subtracting only on
			// Repaint takes deltaTime once per frame.
			if(Event.current.type == EventType.Repaint) Timer -=  Time.deltaTime;
			// The "f" format shows two decimals, for example 119.98.
			GUI.Label(PlayingLabelProperty, Timer.ToString("f"));
			PlayingLabelProperty.x += PlayingLabelXspacing;
			GUI.Label(PlayingLabelProperty, (MainMenuHandler.GetComponent(typeof(scriptGame)) as scriptGame).nCollectedBangus.ToString());
		}
		else PlayingHud.active = false;
	}
	
	public virtual void Main ()
	{
	}
}
