// The scenes that Unity would load for Bangus Game, one setup for each name that the code loads.
// Each makes only the objects that its scripts look up, with the field values that the scene would hold. Art is blank.
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds scenes by name. Register maps each name to a builder method, and when a scene loads, its
/// builder creates the objects and components that its scripts read and fills their fields.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.scenes["MenuMain"] = MenuMain;
		Engine.scenes["Info"] = Info;
		// The three level names build the same scene.
		Engine.scenes["Level1"] = Engine.scenes["Level2"] = Engine.scenes["Level3"] = Level;
		Engine.scenes["GameOverSuccess"] = GameOverSuccess;
		Engine.scenes["GameOver"] = GameOver;
		Engine.scenes["AbsoluteGameFinished"] = AbsoluteGameFinished;
		Engine.scenes["BangusGame"] = BangusGame;
		Engine.scenes["AdRefresh"] = AdRefresh;
	}

	/// <summary>
	/// The parent is set before localPosition, so with a parent the coordinates are relative to it.
	/// For example, the sphere part at z 2 under fish1 at x -20 sits at world (-20, 0, 2).
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent?.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	// kept out of the scene, to be cloned
	static GameObject Prefab(GameObject g)
	{
		// Removing the object from Engine.objects hides it from Raycast, Camera.main and the show
		// command, while it stays usable as a clone source.
		Engine.objects.Remove(g);
		return g;
	}

	static GameObject Fade()
	{
		GameObject g = new GameObject("fade");
		// Covers 0,0 to 800 x 600 at the default Screen size.
		g.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		g.AddComponent<scriptFadeInOut>().FadeIn = true;
		return g;
	}

	// a GUITexture button of 200 x 50 pixels, with its click sound
	static GameObject Button(string name, float x, float y)
	{
		GameObject g = new GameObject(name);
		// The object stays at the origin, so HitTest uses the inset alone. Play covers x 300 to
		// 500 and y 350 to 400.
		g.AddComponent<GUITexture>().pixelInset = new Rect(x, y, 200, 50);
		scriptGUIButton button = g.AddComponent<scriptGUIButton>();
		button.texNormal = new Texture();
		button.texMouseOver = new Texture();
		button.texMouseDown = new Texture();
		// The sound sits on its own object named after the button, so it reports as "sound Play
		// click".
		button.asClick = Add<AudioSource>(name + " click");
		return g;
	}

	static GUIText Text(string name) => Add<GUIText>(name);

	static void MenuMain()
	{
		scriptMenuMain menu = Add<scriptMenuMain>("menu");
		(menu.goButton1, menu.goButton2, menu.goButton3) = (Button("Play", 300, 350), Button("Info", 300, 275), Button("Exit", 300, 200));
		menu.guitxt = Text("guitxt");
		menu.goFadeInOut = Fade();
	}

	static void Info()
	{
		Add<scriptInfo>("info").goFadeInOut = Fade();
		GameObject page = Make("tutorial");
		page.AddComponent<GUITexture>();
		page.AddComponent<GuiTexturePixelInset>().TutorialTexture = Enumerable.Range(0, 6).Select(i => new Texture2D()).ToArray();
	}

	// The camera looks down on the water from 50 units up; the fish swim along z at x -20, 0 and 20.
	static void Level()
	{
		Make("camera", 0, 50, 0).AddComponent<Camera>();
		scriptGame game = Add<scriptGame>("game");
		(game.txtLevel, game.txtGoal, game.txtCollectedBangus, game.txtTimer, game.txtPaused) = (Text("level"), Text("goal"), Text("caught"), Text("timer"), Text("paused"));
		game.asWater = Add<AudioSource>("water sound");
		game.goFadeInOut = Fade();
		// The two water layers lie below the fish, at y -5 and -6.
		Make("water1", 0, -5, 0).AddComponent<scriptWaterMovement1>();
		Make("water2", 0, -6, 0).AddComponent<scriptWaterMovement2>();
		// i = 1, 2 and 3 give i * 20 - 40 = -20, 0 and 20.
		for (int i = 1; i <= 3; i++) Fish("fish" + i, i * 20 - 40, game.gameObject);
	}

	// A fish with its collider children, head (sphere), body (capsule) and tail (cube), each tagged with its own name.
	static scriptMilkFish Fish(string name, float x, GameObject main)
	{
		GameObject g = Make(name, x);
		scriptMilkFish fish = g.AddComponent<scriptMilkFish>();
		fish.goMAIN = main;
		// The Animation indexer reads the dictionary directly, so a name with no entry throws
		// KeyNotFoundException.
		g.AddComponent<Animation>().states["Swim"] = new AnimationState();
		// The sphere at z 2, capsule at 0 and cube at -2 lie along the fish's length.
		fish.goSphereCollider = Part(name + " sphere", 2, g);
		fish.goCapsuleCollider = Part(name + " capsule", 0, g);
		fish.goCubeCollider = Part(name + " cube", -2, g);
		fish.goBaseCubeCollider = Make(name + " base", 0, -1, 0, g);
		fish.DetectorCollider = Make(name + " detector", 0, -1, 0, g);
		// Both rings leave the scene with their renderers off and are kept as clone sources.
		fish.goSERG1 = Prefab(Make(name + " ring1"));
		fish.goSERG1.AddComponent<Renderer>().enabled = false;
		fish.goSERG2 = Prefab(Make(name + " ring2"));
		fish.goSERG2.AddComponent<Renderer>().enabled = false;
		fish.asGotIt = Add<AudioSource>(name + " got it");
		return fish;
	}

	static GameObject Part(string name, float z, GameObject fish)
	{
		GameObject g = Make(name, 0, 0, z, fish);
		g.tag = name;
		// With the camera ray pointing straight down, only the x and z extents decide whether this
		// box is hit. The y extent gives the distance.
		g.AddComponent<Collider>().size = new Vector3(2, 1, 2);
		return g;
	}

	static void GameOverSuccess()
	{
		scriptGameOverSuccess screen = Add<scriptGameOverSuccess>("gameover");
		(screen.goButton1, screen.goButton2, screen.txtMessage, screen.goFadeInOut) = (Button("Main menu", 150, 100), Button("Next level", 450, 100), Text("message"), Fade());
	}

	static void GameOver()
	{
		scriptGameOver screen = Add<scriptGameOver>("gameover");
		(screen.goButton1, screen.goButton2, screen.txtMessage, screen.goFadeInOut) = (Button("Main menu", 150, 100), Button("Retry", 450, 100), Text("message"), Fade());
	}

	static void AbsoluteGameFinished()
	{
		scriptCredits credits = Add<scriptCredits>("credits");
		credits.guitexCredits = Add<GUITexture>("credits text");
		// A strip 2400 pixels tall, four times the 600-pixel screen height.
		credits.guitexCredits.pixelInset = new Rect(200, 0, 400, 2400);
		credits.goFadeInOut = Fade();
	}

	// MenuManagerByTELDETEC runs this scene's round; the scriptGame beside it is disabled, a holder of the count and EnableControls.
	static void BangusGame()
	{
		Make("camera", 0, 50, 0).AddComponent<Camera>();
		MenuManagerByTELDETEC manager = Add<MenuManagerByTELDETEC>("manager");
		manager.Timer = 120;
		manager.MainMenu = true;
		manager.MainMenuHandler = Make("MainMenuHandler");
		manager.MainMenuHandler.AddComponent<scriptGame>().enabled = false;
		// A single effect, kept out of the scene, is shared as CacthEffect by every fish.
		GameObject effect = Prefab(Make("catch effect"));
		effect.AddComponent<AutoDestroyOntime>();
		manager.Bangus = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// i * 20 - 20 places bangus1 to bangus3 at x -20, 0 and 20. The fish's goMAIN points
			// at MainMenuHandler.
			GameObject g = manager.Bangus[i] = Fish("bangus" + (i + 1), i * 20 - 20, manager.MainMenuHandler).gameObject;
			// The ray from the camera at y 50 meets this box's top (y 1) at distance 49, before
			// the parts' tops (y 0.5) at 49.5. So a click over the fish returns the fish's own
			// collider.
			g.AddComponent<Collider>().size = new Vector3(2, 2, 6);
			g.AddComponent<mouseCatchFish>().CacthEffect = effect;
		}
		// Play, info and exit are children of this object, so their activeInHierarchy, which
		// Raycast checks, follows it. Retry and playagain have no parent.
		manager.MenuGUI = Make("menu");
		SpriteButton("play", 0, 10, manager, manager.MenuGUI);
		SpriteButton("info", 0, 0, manager, manager.MenuGUI);
		SpriteButton("exit", 0, -10, manager, manager.MenuGUI);
		manager.Retry = SpriteButton("retry", 35, 25, manager, null);
		SpriteButton("playagain", -35, 25, manager, null);
		manager.WaterBG = new GameObject[] { Make("water0"), Make("water1"), Make("water2") };
		manager.PauseGUI = Make("pause");
		manager.PlayingHud = Make("hud");
		manager.HighScore2d = Make("highscore");
		manager.Adds = Add<PlayAdsSample>("ads");
		for (int i = 0; i < 9; i++)
		{
			GameObject dish = Make("dish" + i);
			// All nine dishes share one tag, unlike the fish parts.
			dish.tag = "bangusdishes";
			dish.AddComponent<SpriteRenderer>().enabled = false;
		}
		Add<spriterandomer>("dishes");
	}

	// a sprite button, 100 x 40 pixels on the screen, above the fish
	static GameObject SpriteButton(string tag, float x, float z, MenuManagerByTELDETEC manager, GameObject parent)
	{
		// At y 10 the box top is at distance 39.5 from the camera, so it beats a fish where they
		// overlap. At 0.1 world units per pixel (30 * 2 / 600), the 10 x 4 box is 100 x 40 pixels.
		// Play at z 10 sits at screen y 400.
		GameObject g = Make(tag, x, 10, z, parent);
		g.tag = tag;
		g.AddComponent<SpriteRenderer>();
		g.AddComponent<Collider>().size = new Vector3(10, 1, 4);
		// Every button's MenuGUI is MainMenuHandler, not the menu object the first three are
		// parented to.
		MenuButtonTELDETEC button = g.AddComponent<MenuButtonTELDETEC>();
		(button.MenuManager, button.MenuGUI) = (manager.gameObject, manager.MainMenuHandler);
		(button.MouseExit, button.MouseHover, button.MouseUp) = (new Sprite { name = "MouseExit" }, new Sprite { name = "MouseHover" }, new Sprite { name = "MouseUp" });
		return g;
	}

	static void AdRefresh()
	{
		addrefresher refresher = Add<addrefresher>("adrefresh");
		// The refresher has its own ads object and loads BangusGame.
		refresher.addlift = Add<PlayAdsSample>("ads");
		refresher.LevelToLoad = "BangusGame";
	}
}
