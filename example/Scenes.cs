// The host's part of Unity for the war game: builds each scene the game loads, with the named
// objects its scripts look up, as blank placeholders (no art).
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Branch order matters: "Level_Selection" also starts with "Level", so it is tested first, or
	/// int.Parse("_Selection") would throw. "Level7" gives Substring(5) = "7", so Level(7). A level
	/// loaded by build index is named "3" or similar, matches nothing and leaves an empty scene.
	/// </summary>
	public static void Build(string level)
	{
		if (level == "Splash") Splash();
		else if (level == "MainMenu") MainMenu();
		else if (level == "Level_Selection") LevelSelection();
		else if (level.StartsWith("Level")) Level(int.Parse(level.Substring(5)));
		else Debug.Log("No scene is built for level " + level);
	}

	/// <summary>
	/// x and y are world coordinates, set before the parent, so the parent does not shift them.
	/// </summary>
	public static GameObject Make(string name, float x = 0f, float y = 0f, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0f);
		go.transform.parent = parent;
		return go;
	}

	/// <summary>An object whose scripts wake only once the caller has set their fields, as a scene's saved fields are set before Awake.</summary>
	public static GameObject Inactive(string name)
	{
		GameObject go = Make(name);
		go.SetActive(false);
		return go;
	}

	static void Splash()
	{
		// The source is already playing when BgSoundController is added, and as the object is
		// active that component's Awake runs at once.
		GameObject music = Make("Music");
		music.AddComponent<AudioSource>().Play();
		music.AddComponent<BgSoundController>();
		GameObject splash = Make("Splash");
		// LockInApps is added first, so its Awake runs before the one on Splash.
		splash.AddComponent<LockInApps>();
		splash.AddComponent<Splash>();
	}

	static void MainMenu()
	{
		// The title starts at zero scale; Program prints its scale after two seconds of frames.
		Make("Title").transform.localScale = Vector3.zero;
		string[] buttons = { "Btn_Play", "Btn_More_Fun", "Btn_Rate_Us", "Btn_Exit" };
		for (int i = 0; i < buttons.Length; i++)
		{
			// Buttons sit at x 8, one unit apart from y 1 down to y -2, and each pN marker sits at
			// x 0 at the same height: Btn_Rate_Us (i = 2) is at (8, -1) and p3 at (0, -1).
			Make(buttons[i], 8f, 1f - i);
			Make("p" + (i + 1), 0f, 1f - i);
		}
		// Kept inactive until both fields are set, so My_Menu's Awake only runs at SetActive(true)
		// and sees them.
		GameObject menu = Inactive("Menu");
		My_Menu script = menu.AddComponent<My_Menu>();
		script.more_Fun = "https://example.org/more-games";
		script.rate_Us = "https://example.org/rate";
		menu.SetActive(true);
	}

	static void LevelSelection()
	{
		GameObject images = Make("Images");
		for (int n = 1; n <= 12; n++)
		{
			// Only Preview1 starts active, and GameObject.Find skips inactive objects. Each level
			// button's tag is its number as text, so Btn_Level3 is tagged "3".
			Make("Preview" + n, 0f, 0f, images.transform).SetActive(n == 1);
			Make("Btn_Level" + n).AddComponent<tk2dUIItem>().tag = n.ToString();
			// Level 1 gets no lock, so Program's lock list runs from 2 to 12.
			if (n > 1) Make("Lock" + n);
		}
		Make("Btn_Play");
		GameObject loading = Make("Loading");
		loading.AddComponent<SpriteRenderer>().enabled = false;
		loading.AddComponent<BoxCollider>().enabled = false;
		Make("Level_Selection").AddComponent<Level_Selection>();
	}

	static void Level(int n)
	{
		GameObject ads = Make("Admob");
		ads.tag = "Admob";
		ads.AddComponent<AdmobAds>();
		Make("Obj_Panel");
		Make("Panel_Obj");
		Make("HealthBar").AddComponent<Image>();
		GameObject playerRoot = Make("Player");
		GameObject tank = Make("Tank", 5f, 0f);
		Make("Player_Point", 5f, 1f, tank.transform);
		Make("Car_Body", 5f, 0f, tank.transform).AddComponent<BoxCollider>();
		Make("Tank_Area", 5f, 0f).AddComponent<Tank_button_Show>();
		Make("FPS Camera");
		Make("FPS Weapons");
		Make("VisibleBody");
		// Only levels 5, 10 and 12 get a plane.
		if (n == 5 || n == 10 || n == 12) Plane();

		// The player stays inactive until all three components are added and it sits under Player,
		// so their Awake runs together.
		GameObject player = Inactive("FPS Player");
		player.transform.parent = playerRoot.transform;
		player.AddComponent<CharacterController>().enabled = false;
		player.AddComponent<FPSPlayer>();
		player.AddComponent<Player_health>();
		player.SetActive(true);

		GameObject go = Inactive("GamePlay");
		GamePlay gamePlay = go.AddComponent<GamePlay>();
		// Env and Fire are taken out of the scene, so Find no longer sees them and only
		// Instantiate copies them.
		gamePlay.Env = UnityHost.Prefab(Make("Env" + n));
		gamePlay.fire = UnityHost.Prefab(Make("Fire"));
		gamePlay.Pause_panal = Inactive("Pause_panal");
		gamePlay.Level_Faild = Inactive("Level_Faild");
		gamePlay.Level_Complection = Inactive("Level_Complection");
		gamePlay.Txt_Time = Make("Txt_Time");
		gamePlay.Txt_Time.AddComponent<Text>();
		gamePlay.Enemy_Bar = Make("Enemy_Bar");
		gamePlay.Enemy_Bar.AddComponent<Text>();
		gamePlay.btn_Player_Fire = Make("btn_Player_Fire");
		gamePlay.Btn_Zoom = Make("Btn_Zoom");
		gamePlay.Player_Joy_Stick = Make("Player_Joy_Stick");
		gamePlay.Btn_Run = Make("Btn_Run");
		gamePlay.Btn_Change_Weapon = Make("Btn_Change_Weapon");
		gamePlay.Btn_Tank = Inactive("Btn_Tank");
		gamePlay.Tank_Cam = Inactive("Tank_Cam");
		gamePlay.Tank_JoyStick = Inactive("Tank_JoyStick");
		gamePlay.Btn_Tank_Fire = Inactive("Btn_Tank_Fire");
		go.SetActive(true);
	}

	static void Plane()
	{
		GameObject plane = Inactive("Plane");
		Plan_Fire gun = plane.AddComponent<Plan_Fire>();
		gun.spawnpoint = Make("SpawnPoint", 0f, 3f, plane.transform);
		GameObject bullet = UnityHost.Prefab(Make("Bullet"));
		// Bullet holds the prefab's Rigidbody, so instantiating it returns the matching Rigidbody
		// on the copy.
		gun.Bullet = bullet.AddComponent<Rigidbody>();
		plane.SetActive(true);
	}
}
