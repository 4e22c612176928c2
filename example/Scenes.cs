/*
 * Builds every scene of the game as plain GameObjects and registers one builder under each scene
 * name. The builders share small helpers: Make places and parents objects, Button and Dialog put
 * HUD pieces on the y 100 plane, HudCamera adds the tagged camera and its clips, Ads adds the ads
 * object, and Animal builds prey. Each builder then fills the scripts' fields with the objects it
 * made. Level chooses its prey, joystick and intro from the level number, and the World it builds
 * is passed through Hunter so every hunting script gets the same player, cameras and HUD pieces.
 */
using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// The game's scenes in build order, built as Unity would load them: every object that the scripts
/// look up by name, tag or field, with its fields set as an inspector would and blank placeholder
/// clips. The HUD lies at y 100, in front of the HUD camera; the world lies around the origin.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// The Loading scene holds one object at the origin, carrying LoadingScript.
		Engine.Register("Loading", () => Make("Loading", Vector3.zero).AddComponent<LoadingScript>());
		Engine.Register("MainMenuScene", MainMenu);
		Engine.Register("LevelSelection", LevelSelection);
		// Levels 1 to 9 share one builder and differ only in the number passed to Level.
		for (int i = 1; i <= 9; i++)
		{
			// A C# for loop shares one variable across iterations, so without this copy every
			// lambda would see i after the loop ends, which is 10.
			int level = i;
			Engine.Register("Level" + level, () => Level(level));
		}
		Engine.Register("AdsTest", AdsTest);
	}

	/// <summary>
	/// The parent is set before localPosition, so the position is relative to the parent when there
	/// is one and in world space otherwise.
	/// </summary>
	static GameObject Make(string name, Vector3 localPosition, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		o.transform.localPosition = localPosition;
		return o;
	}

	static AudioClip Clip(string name, float length = 1) { return new AudioClip(name, length); }

	/// <summary>
	/// The object carries the clip's name, so scripts can look it up by that name. The clip's
	/// length decides how long isPlaying stays true.
	/// </summary>
	static GameObject Sound(string name, float length)
	{
		GameObject o = Make(name, Vector3.zero);
		o.AddComponent<AudioSource>().clip = Clip(name, length);
		return o;
	}

	/// <summary>
	/// The HUDCamera tag is how Host.ScreenPoint finds this camera. It sits at y 100, z -10,
	/// looking at the HUD plane.
	/// </summary>
	static GameObject HudCamera()
	{
		GameObject hud = Make("HudCamera", new Vector3(0, 100, -10));
		hud.tag = "HUDCamera";
		hud.AddComponent<Camera>();
		AudioScript audio = hud.AddComponent<AudioScript>();
		audio.AnimalDeathClip = Clip("animalDeath");
		audio.WildDeathClip = Clip("wildDeath");
		// Clips left without a length last one second; the music lasts 60 and the button click
		// 0.1.
		audio.bgMusic = Clip("bgMusic", 60);
		audio.LionDeathClip = Clip("lionDeath");
		audio.LionAttackClip = Clip("lionAttack");
		audio.LionEatingClip = Clip("lionEating", 2);
		audio.buttonClick = Clip("buttonClick", 0.1f);
		audio.cubMoveClip = Clip("cubMove");
		audio.LionRoaringClip = Clip("lionRoaring", 2);
		audio.CameraMoveClip = Clip("cameraMove");
		audio.AnimalSoundClip = Clip("animalSound");
		audio.InitialSoundClip = Clip("initialSound", 2);
		audio.crashClip1 = Clip("crash1");
		audio.crashClip2 = Clip("crash2");
		return hud;
	}

	static Sprite Picture(string name) { return new Sprite { name = name }; }

	/// <summary>
	/// A sprite button at x, y in HUD units (64 pixels each), tagged Button with a collider.
	/// </summary>
	static GameObject Button(string name, float x, float y, GameObject parent = null)
	{
		// Without a parent, y is shifted by 100 onto the HUD plane. A dialog parent already sits
		// at y 100, so its buttons keep y as given. For example, ("play", 0, 1) lands at (0, 101,
		// 0), and ("NotNow", -2, -3.5) under RateUs lands at (-2, 96.5, 0).
		GameObject b = Make(name, new Vector3(x, parent == null ? 100 + y : y, 0), parent);
		b.tag = "Button";
		// The collider is a unit box, so Physics.Raycast on a camera ray can hit the button.
		b.AddComponent<Collider>();
		b.AddComponent<SpriteRenderer>().sprite = Picture(name);
		DialogButton button = b.AddComponent<DialogButton>();
		button.hasTexture = true;
		button.texture1 = Picture(name);
		button.texture2 = Picture(name + "Pressed");
		return b;
	}

	/// <summary>
	/// The active flag decides whether the dialog is shown when the scene opens.
	/// </summary>
	static GameObject Dialog(string name, bool active)
	{
		GameObject dialog = Make(name, new Vector3(0, 100, 0));
		dialog.SetActive(active);
		return dialog;
	}

	static void MainMenu()
	{
		HudCamera();
		// The ads object is built and then turned off; the menu still gets it through consoli.
		GameObject consoli = Ads();
		consoli.SetActive(false);
		GameObject display = Make("Display", new Vector3(0, 0, 5));
		display.AddComponent<RotateDog>();
		Make("Dog", Vector3.zero, display);
		MainMenuClickListener menu = Make("MainMenu", Vector3.zero).AddComponent<MainMenuClickListener>();
		menu.play = Button("play", 0, 1);
		menu.sound = Button("sound", 3, 1);
		// The sound button starts hidden.
		menu.sound.SetActive(false);
		menu.rateus = Button("rateus", -3, -1);
		menu.moreapp = Button("moreapp", 0, -1);
		menu.setting = Button("setting", 3, -1);
		// Player is the rotating Display, not the Dog inside it.
		menu.Player = display;
		menu.consoli = consoli;
		Sound("btnClickSound", 0.1f);
		GameObject rateDialog = Dialog("RateUs", true);
		RateUsMenuButtons rate = rateDialog.AddComponent<RateUsMenuButtons>();
		rate.NotNow = Button("NotNow", -2, -3.5f, rateDialog);
		rate.Rate = Button("Rate", 2, -3.5f, rateDialog);
		rate.RateUs = rateDialog;
	}

	static GameObject Ads()
	{
		ConsoliAds ads = Make("consoli", Vector3.zero).AddComponent<ConsoliAds>();
		ads.rateUsURL = "https://example.com/rate";
		ads.moreFunURL = "https://example.com/more";
		return ads.gameObject;
	}

	static void LevelSelection()
	{
		HudCamera();
		LevelClickListeners levels = Make("Levels", Vector3.zero).AddComponent<LevelClickListeners>();
		// Both sets of sprites sit at z 1, one unit behind the buttons. Each lock and open sprite
		// shares its button's x and y.
		GameObject dark = Make("DarkButtons", new Vector3(0, 100, 1)), bright = Make("BrightButtons", new Vector3(0, 100, 1));
		GameObject[] buttons = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			// Integer division i / 3 gives the row. For example, i = 4 gives x = 4 % 3 * 2 - 2 = 0
			// and y = 3 - 1 * 1.5 = 1.5, so the grid spans x -2..2 and y 3, 1.5, 0.
			Vector3 at = new Vector3(i % 3 * 2 - 2, 3 - i / 3 * 1.5f, 0);
			buttons[i] = Button("Level" + (i + 1), at.x, at.y);
			Make("Lock" + (i + 1), at, dark).AddComponent<SpriteRenderer>().sprite = Picture("locked");
			Make("Open" + (i + 1), at, bright).AddComponent<SpriteRenderer>().sprite = Picture("level" + (i + 1));
		}
		levels.Level1 = buttons[0];
		levels.Level2 = buttons[1];
		levels.Level3 = buttons[2];
		levels.Level4 = buttons[3];
		levels.Level5 = buttons[4];
		levels.Level6 = buttons[5];
		levels.Level7 = buttons[6];
		levels.Level8 = buttons[7];
		levels.Level9 = buttons[8];
		levels.Back = Button("Back", -6, -4);
		levels.Video = Button("Video", 6, -4);
		// The locked-level dialog starts shown.
		GameObject lockedDialog = Dialog("LockedDialog", true);
		LevelSelctionClickListener locked = lockedDialog.AddComponent<LevelSelctionClickListener>();
		locked.lockeddialog = lockedDialog;
		locked.OK = Button("LockedOK", -1.5f, -2.5f, lockedDialog);
		locked.back = Button("LockedBack", 1.5f, -2.5f, lockedDialog);
	}

	static void AdsTest()
	{
		Ads();
		Make("AdsTest", Vector3.zero).AddComponent<exampleScript>();
	}

	/// <summary>
	/// The world of a level: the player, cameras, prey, the HUD, its dialogs and the intro.
	/// </summary>
	class World
	{
		/// <summary>
		/// These are the objects that several level scripts share; Hunter copies six of them into
		/// each hunting script.
		/// </summary>
		public GameObject player, mainCamera, sideCamera, controls, attackButton, bars, skip;
	}

	static void Level(int level)
	{
		World w = new World();
		HudCamera();
		Ads();
		Sound("LevelSuccess", 2);
		Sound("LevelFail", 2);
		Sound("WaterSplash", 1);

		w.player = Make("Player", Vector3.zero);
		w.player.tag = "Player";
		// Clips given no length last one second, so only the attack, die and roar clips get their
		// own lengths here.
		Animation clips = w.player.AddComponent<Animation>();
		clips["attack"].length = 1.5f;
		clips["die"].length = 2;
		clips["roar"].length = 2;
		w.player.AddComponent<CharacterController>().size = new Vector3(1, 2, 1);
		Make("TigerMesh", Vector3.zero, w.player).AddComponent<Renderer>();
		w.player.AddComponent<TigerTexture>();
		// FirstPos and DeerHunt are children 1.5 and 3 units along the player's local z, so they
		// move with the player.
		GameObject firstPos = Make("FirstPos", new Vector3(0, 0, 1.5f), w.player);
		GameObject huntPos = Make("DeerHunt", new Vector3(0, 0, 3), w.player);

		w.mainCamera = Make("MainCamera", new Vector3(0, 3, -6));
		w.mainCamera.AddComponent<Camera>();
		SmoothFollowCSharp follow = w.mainCamera.AddComponent<SmoothFollowCSharp>();
		follow.target = w.player.transform;
		// The follow script starts disabled.
		follow.enabled = false;

		w.sideCamera = Make("SideCamera", new Vector3(6, 2, 0));
		w.sideCamera.AddComponent<Camera>();
		w.sideCamera.AddComponent<SideCameraMovement>().Player = w.player.transform;
		// The side camera starts inactive. Its path nodes begin at the camera's own position.
		w.sideCamera.SetActive(false);
		iTweenPath path = Make("Path", Vector3.zero).AddComponent<iTweenPath>();
		path.pathName = "Path";
		path.nodes.AddRange(new[] { new Vector3(6, 2, 0), new Vector3(6, 2, 6), new Vector3(0, 2, 8) });

		// For a GUITexture, the position is a fraction of the screen. The control is therefore an
		// 80-pixel square centred at 12.5% of the width and 15% of the height, and HitTest checks
		// that square.
		w.controls = Make("Controls", new Vector3(0.125f, 0.15f, 0));
		w.controls.AddComponent<GUITexture>().pixelInset = new Rect(-40, -40, 80, 80);
		w.controls.AddComponent<MultiresolutionObject>();
		// Odd levels get PlayerJoyStickMouse and even levels PlayerJoyStick, each given the same
		// two fields.
		if (level % 2 == 1)
		{
			PlayerJoyStickMouse stick = w.controls.AddComponent<PlayerJoyStickMouse>();
			stick.player = w.player.transform;
			stick.MainCamera = w.mainCamera;
		}
		else
		{
			PlayerJoyStick stick = w.controls.AddComponent<PlayerJoyStick>();
			stick.player = w.player.transform;
			stick.MainCamera = w.mainCamera;
		}
		GameObject pauseButton = Button("PauseButton", 6.5f, 4);
		w.attackButton = Button("AttackButton", 6, -3.5f);
		w.skip = Button("Skip", 6.5f, 2.5f);
		// Skip starts hidden.
		w.skip.SetActive(false);
		// The bars sit four units above the HUD centre, at the top of the HUD.
		w.bars = Make("Bars", new Vector3(-5, 104, 0));
		Make("HealthBar", Vector3.zero, w.bars).AddComponent<HealthBarManager>();
		GameObject timeText = Make("TimeText", new Vector3(0, 104.5f, 0)), killText = Make("KillText", new Vector3(-2, 104.5f, 0));
		timeText.AddComponent<TextMesh>();
		killText.AddComponent<TextMesh>();

		// The pause, win, fail and objective dialogs all start hidden.
		GameObject pause = Dialog("PauseMenu", false);
		PauseMenuButtons pauseButtons = pause.AddComponent<PauseMenuButtons>();
		pauseButtons.MainMenuButton = Button("PauseMainMenu", -2, 0, pause);
		pauseButtons.restart = Button("PauseRestart", 0, 0, pause);
		pauseButtons.resume = Button("Resume", 2, 0, pause);
		pauseButtons.PauseObj = pause;
		pauseButtons.Controls = w.controls;
		GameObject success = Dialog("LevelComplete", false);
		GamewinMenuButtons win = success.AddComponent<GamewinMenuButtons>();
		win.Next = Button("Next", 0, -1, success);
		win.Controls = w.controls;
		GameObject fail = Dialog("LevelFailed", false);
		GameoverMenuButtons over = fail.AddComponent<GameoverMenuButtons>();
		over.MainMenuButton = Button("FailMainMenu", -1.5f, -1, fail);
		over.restart = Button("FailRestart", 1.5f, -1, fail);
		over.PauseObj = fail;
		over.Controls = w.controls;
		GameObject objective = Dialog("Objective", false);
		ObjectiveDialogButtons ok = objective.AddComponent<ObjectiveDialogButtons>();
		ok.OK = Button("ObjectiveOK", 0, -2, objective);
		ok.Controls = w.controls;
		ok.objectiveDialog = objective;
		ok.pauseButton = pauseButton;
		Make("GameMenu", Vector3.zero).AddComponent<GameMenu>();

		// MainScript and AttackButtonScript sit on the same GameManager object and are handed the
		// same shared HUD objects.
		GameObject manager = Make("GameManager", Vector3.zero);
		MainScript main = manager.AddComponent<MainScript>();
		main.ObjSuccess = success;
		main.ObjFail = fail;
		main.PauseButton = pauseButton;
		main.PauseObject = pause;
		main.Bars = w.bars;
		main.Player = w.player;
		main.AttackButton = w.attackButton;
		main.Objective = objective;
		main.Controls = w.controls;
		main.Skip = w.skip;
		main.TargetTime = 120;
		main.TimeText = timeText.GetComponent<TextMesh>();
		main.NoDeerDied = killText.GetComponent<TextMesh>();
		AttackButtonScript attack = manager.AddComponent<AttackButtonScript>();
		attack.SideCamera = w.sideCamera;
		attack.MainCamera = w.mainCamera;
		attack.Controls = w.controls;
		attack.AttackButton = w.attackButton;
		attack.Player = w.player;
		attack.Bars = w.bars;
		attack.Skip = w.skip;

		Make("Arrow", new Vector3(0, 3, 5)).AddComponent<ArrowMovement>().target = w.player.transform;
		GameObject water = Make("Water", new Vector3(10, 0, 0));
		Collider pool = water.AddComponent<Collider>();
		pool.isTrigger = true;
		// A 4 by 1 by 4 trigger box centred at x 10.
		pool.size = new Vector3(4, 1, 4);
		water.AddComponent<WaterCollisionHandler>().Player = w.player;

		// Levels 3, 6 and 9 get a crocodile; 4, 5 and 8 get three elephants; 1, 2 and 7 get a
		// deer. The wolf appears only in level 1.
		if (level == 3 || level == 6 || level == 9)
		{
			main.DeerDied = 1;
			GameObject crocodile = Animal("Crocodile", new Vector3(0, 0, 40), 4, 2);
			CrocodileBehaviour c = crocodile.AddComponent<CrocodileBehaviour>();
			c.EnemyHuntPos = w.player.transform;
			Hunter(w, out c.Source, out c.SideCamera, out c.MainCamera, out c.Controls, out c.AttackButton, out c.Bars);
			// Animal has already made the CrocodileRed and CrocodileBlack children, and they are
			// active, so Find returns them.
			c.Red = GameObject.Find("CrocodileRed");
			c.Black = GameObject.Find("CrocodileBlack");
		}
		else if (level == 4 || level == 5 || level == 8)
		{
			main.DeerDied = 3;
			// These two elephants are made with speed 0, so Animal gives them no NavMeshAgent.
			ElephantBehavior e0 = Animal("Elephant", new Vector3(15, 0, 15), 6, 0).AddComponent<ElephantBehavior>();
			Hunter(w, out e0.Source, out e0.SideCamera, out e0.MainCamera, out e0.Controls, out e0.AttackButton, out e0.Bars);
			ElephantBehavior1 e1 = Animal("BigElephant", new Vector3(-15, 0, 15), 6, 0).AddComponent<ElephantBehavior1>();
			Hunter(w, out e1.Source, out e1.SideCamera, out e1.MainCamera, out e1.Controls, out e1.AttackButton, out e1.Bars);
			ElephantMovement e2 = Animal("WildElephant", new Vector3(0, 0, 30), 6, 3).AddComponent<ElephantMovement>();
			e2.EnemyHuntPos = w.player.transform;
			Hunter(w, out e2.Source, out e2.SideCamera, out e2.MainCamera, out e2.Controls, out e2.AttackButton, out e2.Bars);
			e2.Red = GameObject.Find("WildElephantRed");
			e2.Black = GameObject.Find("WildElephantBlack");
		}
		else
		{
			main.DeerDied = level == 1 ? 2 : 1;
			GameObject deerObject = Animal("Deer", new Vector3(0, 0, 12), 4, 4);
			DeerBahaviour deer = deerObject.AddComponent<DeerBahaviour>();
			Hunter(w, out deer.Source, out deer.SideCamera, out deer.MainCamera, out deer.Controls, out deer.AttackButton, out deer.Bars);
			deer.DeerPos = new Transform[9];
			// Nine points on a circle of radius 30 around the origin, 40 degrees apart. For
			// example, i = 1 turns (0, 0, 30) by 40 degrees about y.
			for (int i = 0; i < 9; i++)
				deer.DeerPos[i] = Make("DeerPos" + (i + 1), Quaternion.Euler(0, i * 40, 0) * new Vector3(0, 0, 30)).transform;
			deer.FirstPos = firstPos.transform;
			deer.DeerHunt = huntPos.transform;
			// The deer was made with speed 4, so this agent exists.
			deer.mNavMeshAgent = deerObject.GetComponent<NavMeshAgent>();
			if (level == 1)
			{
				WolfBehaviour wolf = Animal("Wolf", new Vector3(20, 0, 20), 4, 3).AddComponent<WolfBehaviour>();
				Hunter(w, out wolf.Source, out wolf.SideCamera, out wolf.MainCamera, out wolf.Controls, out wolf.AttackButton, out wolf.Bars);
				wolf.EnemyHuntPos = w.player.transform;
				wolf.FirstPos = firstPos.transform;
				wolf.DeerHunt = huntPos.transform;
			}
		}

		// Created last, so every other script has found the main camera before the intro turns
		// it off.
		if (level == 2 || level == 7)
		{
			// The camera path ends at (0, 3, -6), the main camera's starting position.
			w.mainCamera.AddComponent<HOPath>().nodes.AddRange(new[] { new Vector3(0, 10, -30), new Vector3(15, 6, -15), new Vector3(0, 3, -6) });
			HOPathDemoBrain intro = Make("Intro", Vector3.zero).AddComponent<HOPathDemoBrain>();
			intro.CubeTrans1 = w.mainCamera.transform;
			intro.ObjScreen = objective;
			intro.Player = w.player;
			intro.MainCamera = w.mainCamera;
		}
		else
		{
			// Every level except 2 and 7 gets the cub intro. The cub's speed of 2 gives it an
			// agent.
			GameObject cubObject = Animal("Cub", new Vector3(3, 0, 3), 0.5f, 2);
			LionChildBehaviour cub = cubObject.AddComponent<LionChildBehaviour>();
			cub.DeerPos = new[] { Make("CubPos1", new Vector3(3, 0, 8)).transform, Make("CubPos2", new Vector3(-4, 0, 6)).transform, Make("CubPos3", new Vector3(5, 0, -2)).transform };
			// This count matches the three points above.
			cub.NoofPos = 3;
			cub.mNavMeshAgent = cubObject.GetComponent<NavMeshAgent>();
			GameObject cubCamera = Make("CubCamera", new Vector3(0, 2, -4), cubObject);
			cubCamera.AddComponent<Camera>();
			// The cub camera is a child of the cub, so it follows the cub. It starts inactive.
			cubCamera.SetActive(false);
			CubCameraMovement intro = Make("Intro", Vector3.zero).AddComponent<CubCameraMovement>();
			intro.CubCamera = cubCamera;
			intro.MainCamera = w.mainCamera;
			intro.ObjScreen = objective;
			intro.Player = w.player;
			// CameraPos marks the main camera's starting position.
			intro.CameraPos = Make("CameraPos", new Vector3(0, 3, -6)).transform;
		}
	}

	/// <summary>
	/// An animal with a body, a health bar that faces the camera, a trigger box, its clips and,
	/// where it moves, a navigation agent.
	/// </summary>
	static GameObject Animal(string name, Vector3 position, float triggerSize, float speed)
	{
		// Scripts look up the parts by name, so each part's name is the animal's name plus a
		// suffix.
		GameObject animal = Make(name, position);
		Make(name + "Body", Vector3.zero, animal);
		GameObject bar = Make(name + "Health", new Vector3(0, 2, 0), animal);
		HealthLook look = bar.AddComponent<HealthLook>();
		look.yOffset = 2;
		look.sizeOffset = 10;
		// Red and Black are children of the health bar, two units above the animal.
		Make(name + "Red", Vector3.zero, bar);
		Make(name + "Black", Vector3.zero, bar);
		Collider trigger = animal.AddComponent<Collider>();
		trigger.isTrigger = true;
		// The trigger box is always two units tall and triggerSize wide and deep, centred on the
		// animal.
		trigger.size = new Vector3(triggerSize, 2, triggerSize);
		animal.AddComponent<Animation>()["death"].length = 2;
		// A speed of 0 leaves the animal without a NavMeshAgent, so a script that reads one gets
		// null.
		if (speed > 0) animal.AddComponent<NavMeshAgent>().speed = speed;
		return animal;
	}

	/// <summary>
	/// This hands one World's player, cameras, controls, attack button and bars to a hunting
	/// script's six fields in a single call. The player becomes the script's Source.
	/// </summary>
	static void Hunter(World w, out GameObject source, out GameObject sideCamera, out GameObject mainCamera, out GameObject controls, out GameObject attackButton, out GameObject bars)
	{
		source = w.player;
		sideCamera = w.sideCamera;
		mainCamera = w.mainCamera;
		controls = w.controls;
		attackButton = w.attackButton;
		bars = w.bars;
	}
}
