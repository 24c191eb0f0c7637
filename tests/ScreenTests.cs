/*
 * Game scenes are built through Load, which calls Application.LoadLevel and runs one frame;
 * Stage's constructor routes the build to Scenes.Build. Screens are driven by sending messages to
 * their handlers or by calling GamePlay methods. Results are read from UnityHost's records of the
 * loaded level, opened URL and quit, from PlayerPrefsX, and from GameObject.Find, where null means
 * the object is inactive or destroyed. Level prepares one gameplay level and returns its GamePlay.
 * Story assembles the story scene with two-letter messages, so typing can be followed frame by
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The war game's screens (jobs 1 to 13), on the scenes the start builds.</summary>
public class ScreenTests : Stage
{
	[Fact]
	public void Splash_loads_the_main_menu_after_three_seconds_of_game_time()
	{
		Load("Splash");
		// Run advances scaled game time, so the switch must land between 2.9 and 3.1 s.
		UnityHost.Run(2.9f);
		Assert.Equal("Splash", UnityHost.loadedLevel);
		UnityHost.Run(0.2f);
		Assert.Equal("MainMenu", UnityHost.loadedLevel);
	}

	[Fact]
	public void Menu_brings_in_title_and_buttons_and_each_button_acts()
	{
		Load("MainMenu");
		UnityHost.Run(2f);
		At(1f, 1f, Find("Title").transform.localScale);
		for (int i = 0; i < 4; i++)
		{
			string button = new[] { "Btn_Play", "Btn_More_Fun", "Btn_Rate_Us", "Btn_Exit" }[i];
			// After two seconds each button must sit on its marker p1 to p4, compared to three
			// decimal places.
			Assert.Equal(Find("p" + (i + 1)).transform.position.y, Find(button).transform.position.y, 3);
			Assert.Equal(Find("p" + (i + 1)).transform.position.x, Find(button).transform.position.x, 3);
		}
		GameObject menu = Find("Menu");
		menu.SendMessage("More_Fun");
		Assert.Equal(menu.GetComponent<My_Menu>().more_Fun, UnityHost.openedURL);
		menu.SendMessage("Rate_Us");
		Assert.Equal(menu.GetComponent<My_Menu>().rate_Us, UnityHost.openedURL);
		menu.SendMessage("Exit");
		Assert.True(UnityHost.quit);
		menu.SendMessage("Play");
		// As with Load, the level change is checked only after one more frame.
		UnityHost.Frame();
		Assert.Equal("Level_Selection", UnityHost.loadedLevel);
	}

	[Fact]
	public void First_launch_locks_cars_and_levels_once()
	{
		Add<LockInApps>("Locks");
		UnityHost.Frame();
		foreach (string key in new[] { "car2", "car3", "car4", "level1", "level12" })
			Assert.True(PlayerPrefsX.GetBool(key));
		Assert.True(PlayerPrefsX.GetBool("isFirstTime"));

		// The second LockInApps finds isFirstTime set and leaves level2 false, so locking happens
		// once per prefs store.
		PlayerPrefsX.SetBool("level2", false);
		Add<LockInApps>("Locks again");
		UnityHost.Frame();
		Assert.False(PlayerPrefsX.GetBool("level2"));
	}

	[Fact]
	public void Level_selection_hides_unlocked_locks_previews_and_plays_the_chosen_level()
	{
		foreach (string level in new[] { "level2", "level11", "level12" }) PlayerPrefsX.SetBool(level, false);
		PlayerPrefsX.SetBool("level3", true);
		Load("Level_Selection");
		UnityHost.Run(0.1f);
		// Passing true as the default shows level1 was written as false rather than left missing.
		Assert.False(PlayerPrefsX.GetBool("level1", true));
		Assert.Null(Find("Lock2"));
		Assert.Null(Find("Lock11"));
		Assert.Null(Find("Lock12"));
		Assert.NotNull(Find("Lock3"));
		Assert.NotNull(Find("Lock4"));

		GameObject selection = Find("Level_Selection");
		GameObject play = Find("Btn_Play");
		// Level 3 is locked: Play is hidden, yet the choice is still recorded and the third
		// preview (child 2) replaces the first.
		selection.SendMessage("Select_Level", Find("Btn_Level3").GetComponent<tk2dUIItem>());
		Assert.False(play.activeSelf);
		Assert.Equal(3, GameManager.Instance.selected_Level);
		Assert.True(Find("Images").transform.GetChild(2).gameObject.activeSelf);
		Assert.False(Find("Images").transform.GetChild(0).gameObject.activeSelf);
		selection.SendMessage("Select_Level", Find("Btn_Level2").GetComponent<tk2dUIItem>());
		Assert.True(play.activeSelf);

		// The Loading sprite shows at once, and "Level" plus the chosen number is loaded a frame
		// later.
		selection.SendMessage("Goto_GamePlay");
		Assert.True(Find("Loading").GetComponent<SpriteRenderer>().enabled);
		UnityHost.Frame();
		Assert.Equal("Level2", UnityHost.loadedLevel);
		Assert.Equal(2, GameManager.Instance.selected_Level);
	}

	[Fact]
	public void Level_selection_goes_back_to_the_main_menu()
	{
		Load("Level_Selection");
		Find("Level_Selection").SendMessage("Goto_MainMenu");
		UnityHost.Frame();
		Assert.Equal("MainMenu", UnityHost.loadedLevel);
	}

	static GamePlay Level(int n)
	{
		// The level number is set before loading, and the extra frame lets the scene's scripts
		// start.
		GameManager.Instance.selected_Level = n;
		Load("Level" + n);
		UnityHost.Frame();
		return Find("GamePlay").GetComponent<GamePlay>();
	}

	static string Clock() { return Find("Txt_Time").GetComponent<Text>().text; }

	[Fact]
	public void Level_waits_for_the_objective_then_counts_down_and_five_kills_complete_it()
	{
		GamePlay play = Level(1);
		Assert.NotNull(Find("Env1(Clone)"));
		Assert.Null(Find("VisibleBody"));
		// The bar reads target/kills. Before the objective is accepted, time is frozen and the
		// clock is blank.
		Assert.Equal("5/0", Find("Enemy_Bar").GetComponent<Text>().text);
		UnityHost.Run(2f);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("", Clock());

		// Accepting the objective shows 100. After 2.05 s time is running and the clock has
		// dropped one per whole second, to 98.
		play.Objective();
		Assert.Null(Find("Obj_Panel"));
		Assert.Equal("100", Clock());
		UnityHost.Run(2.05f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("98", Clock());

		for (int kill = 0; kill < 4; kill++) play.Enemy_Kill();
		Assert.Equal("5/4", Find("Enemy_Bar").GetComponent<Text>().text);
		Assert.Null(Find("Level_Complection"));
		// The fifth kill shows the completion panel and stores level2 as unlocked (false); the
		// next frame freezes time.
		play.Enemy_Kill();
		Assert.NotNull(Find("Level_Complection"));
		Assert.False(PlayerPrefsX.GetBool("level2", true));
		UnityHost.Frame();
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void Ok_button_starts_the_countdown_and_enables_the_player()
	{
		GamePlay play = Level(1);
		// The Ok button does the same as Objective and also enables the player's
		// CharacterController.
		play.Btn_Ok_Click();
		Assert.Null(Find("Panel_Obj"));
		Assert.True(Find("FPS Player").GetComponent<CharacterController>().enabled);
		UnityHost.Run(1.05f);
		Assert.Equal("99", Clock());
	}

	[Fact]
	public void Countdown_reaching_zero_fails_the_level()
	{
		GamePlay play = Level(1);
		// level_time is set before Objective, so the clock starts from 3. There is no failure at
		// 2.05 s, but the panel shows by 3.25 s.
		play.level_time = 3;
		play.Objective();
		UnityHost.Run(2.05f);
		Assert.Null(Find("Level_Faild"));
		UnityHost.Run(1.2f);
		Assert.NotNull(Find("Level_Faild"));
	}

	[Fact]
	public void Pause_holds_the_clock_until_resume()
	{
		GamePlay play = Level(1);
		play.Objective();
		UnityHost.Run(1.05f);
		play.Show_Pause_panal();
		Assert.NotNull(Find("Pause_panal"));
		// With timeScale at 0, three seconds pass without the clock moving from 99.
		UnityHost.Run(3f);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("99", Clock());
		play.ReSume();
		UnityHost.Run(1.05f);
		Assert.Null(Find("Pause_panal"));
		Assert.Equal("98", Clock());
	}

	[Fact]
	public void Plane_levels_complete_only_once_every_plane_is_gone_and_then_pause()
	{
		GamePlay play = Level(10);
		play.level_time = 5;
		play.Objective();
		for (int kill = 0; kill < 5; kill++) play.Enemy_Kill();
		UnityHost.Frame();
		Assert.Null(Find("Level_Complection"));
		// Five kills are not enough while Plane exists; removing it completes the level on the
		// next frame.
		Object.Destroy(Find("Plane"));
		UnityHost.Frame();
		Assert.NotNull(Find("Level_Complection"));
		Assert.False(PlayerPrefsX.GetBool("level11", true));
		// Six seconds pass the level_time of 5 without a failure, because completion froze time.
		UnityHost.Run(6f);
		Assert.Null(Find("Level_Faild"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void Restart_turns_through_the_ad_networks_and_goes_to_level_selection()
	{
		// Counter is static and is cleared first. Each ReStart steps it 1, 2 and then wraps to 0.
		GamePlay.Counter = 0;
		foreach (int next in new[] { 1, 2, 0 })
		{
			Level(1).ReStart();
			Assert.Equal(next, GamePlay.Counter);
			UnityHost.Frame();
			Assert.Equal("Level_Selection", UnityHost.loadedLevel);
		}
	}

	[Fact]
	public void Exit_goes_to_the_main_menu()
	{
		Level(1).Exit();
		UnityHost.Frame();
		Assert.Equal("MainMenu", UnityHost.loadedLevel);
	}

	[Fact]
	public void Tank_control_carries_the_player_and_gives_back_foot_control()
	{
		GamePlay play = Level(1);
		play.Change_Control();
		Assert.Null(Find("FPS Camera"));
		Assert.Null(Find("btn_Player_Fire"));
		Assert.NotNull(Find("Tank_Cam"));
		Assert.NotNull(Find("Btn_Tank_Fire"));
		GameObject player = Find("FPS Player");
		// In tank control the player rides at (5, 1) and follows the tank. Switching back parents
		// it to Player, so a later tank move leaves it at (7, 1).
		At(5f, 1f, player.transform.position);
		Find("Tank").transform.position = new Vector3(7f, 0f, 0f);
		At(7f, 1f, player.transform.position);

		play.Change_Control();
		Assert.NotNull(Find("FPS Camera"));
		Assert.Null(Find("Tank_Cam"));
		Assert.Equal("Player", player.transform.parent.name);
		Find("Tank").transform.position = new Vector3(9f, 0f, 0f);
		At(7f, 1f, player.transform.position);
	}

	[Fact]
	public void Fire_places_one_fire_per_cool_down()
	{
		GamePlay play = Level(1);
		play.Objective();
		play.Fire();
		// Renaming the first fire lets Find tell a later clone apart. None comes immediately or at
		// 4 s, but one does at 6 s, so the cool-down ends between those times.
		Find("Fire(Clone)").name = "first fire";
		play.Fire();
		UnityHost.Run(4f);
		play.Fire();
		Assert.Null(Find("Fire(Clone)"));
		UnityHost.Run(2f);
		play.Fire();
		Assert.NotNull(Find("Fire(Clone)"));
	}

	[Fact]
	public void Tank_button_shows_while_the_car_body_is_in_its_trigger()
	{
		Level(1);
		GameObject area = Find("Tank_Area");
		// The player's collider does not bring up the tank button; only Car_Body entering or
		// leaving toggles it.
		area.SendMessage("OnTriggerEnter", Find("FPS Player").GetComponent<Collider>());
		Assert.Null(Find("Btn_Tank"));
		area.SendMessage("OnTriggerEnter", Find("Car_Body").GetComponent<Collider>());
		Assert.NotNull(Find("Btn_Tank"));
		area.SendMessage("OnTriggerExit", Find("Car_Body").GetComponent<Collider>());
		Assert.Null(Find("Btn_Tank"));
	}

	[Fact]
	public void Health_bar_follows_hit_points_and_no_health_fails_the_level()
	{
		GamePlay play = Level(1);
		play.Objective();
		GameObject player = Find("FPS Player");
		Assert.Equal(100f, player.GetComponent<FPSPlayer>().hitPoints);
		player.GetComponent<FPSPlayer>().hitPoints = 40f;
		// The bar is refreshed on the next frame as hit points over 100. Health_Update removes 5,
		// from 40 to 35. Zero hit points fail the level and set gamestop.
		UnityHost.Frame();
		Assert.Equal(0.4f, Find("HealthBar").GetComponent<Image>().fillAmount, 3);
		player.GetComponent<Player_health>().Health_Update();
		UnityHost.Frame();
		Assert.Equal(35f, player.GetComponent<FPSPlayer>().hitPoints);
		Assert.Equal(0.35f, Find("HealthBar").GetComponent<Image>().fillAmount, 3);
		player.GetComponent<FPSPlayer>().hitPoints = 0f;
		UnityHost.Frame();
		Assert.NotNull(Find("Level_Faild"));
		Assert.True(play.gamestop);
	}

	[Fact]
	public void Releasing_fire_stops_both_guns_and_shows_the_cursor()
	{
		Animation[] guns = { Add<Animation>("Gun1"), Add<Animation>("Gun2") };
		foreach (Animation gun in guns) gun.Play();
		Gun_Fire button = Add<Gun_Fire>("Fire button");
		// Events counts ActionUpEvent through reflection, so up being 1 shows OnMouseUp raised it
		// once.
		Events events = new Events(button);
		Cursor.visible = false;
		Release(button);
		Assert.All(guns, gun => Assert.False(gun.isPlaying));
		Assert.True(Cursor.visible);
		Assert.Equal(1, events.up);
	}

	[Fact]
	public void Plane_fires_a_bullet_at_its_spawn_point_every_second()
	{
		// The plane is inactive while its spawn point and prefab are set. The first bullet appears
		// at (2, 3) within 0.1 s, none follows by 0.9 s, and a new one appears by 1.1 s.
		GameObject plane = Scenes.Inactive("Plane");
		Plan_Fire gun = plane.AddComponent<Plan_Fire>();
		gun.spawnpoint = Make("spawn", 2f, 3f);
		gun.Bullet = UnityHost.Prefab(Make("Bullet")).AddComponent<Rigidbody>();
		plane.SetActive(true);
		UnityHost.Run(0.1f);
		At(2f, 3f, Find("Bullet(Clone)").transform.position);
		Find("Bullet(Clone)").name = "first";
		UnityHost.Run(0.8f);
		Assert.Null(Find("Bullet(Clone)"));
		UnityHost.Run(0.2f);
		Assert.NotNull(Find("Bullet(Clone)"));
	}

	static AutoType Story()
	{
		Add<AudioSource>("storyBg");
		for (int i = 1; i <= 6; i++)
		{
			if (i <= 5) Add<AudioSource>("sb" + i);
			// Only Image1 starts opaque; each later image fades in as its message begins.
			Add<Image>("Image" + i).color = new Color(1f, 1f, 1f, i == 1 ? 1f : 0f);
		}
		GameObject go = Scenes.Inactive("Story");
		go.AddComponent<Text>();
		AutoType story = go.AddComponent<AutoType>();
		story.message = "ab";
		story.message2 = "cd";
		story.message3 = "ef";
		story.message4 = "gh";
		story.message5 = "ij";
		story.skip = Make("Skip");
		go.SetActive(true);
		return story;
	}

	static float Alpha(string image) { return Find(image).GetComponent<Image>().color.a; }

	[Fact]
	public void Story_types_each_message_with_its_narration_and_fades_to_the_next_image()
	{
		AutoType story = Story();
		UnityHost.Run(0.3f);
		Assert.Equal("ab", story.GetComponent<Text>().text);
		// The music is lowered to 0.25 while sb1 narrates and is back at 1 by 3 s. By 4 s Image2
		// has replaced Image1 with the second message, and level "2" loads after the last message.
		Assert.Equal(0.25f, Find("storyBg").GetComponent<AudioSource>().volume);
		Assert.True(Find("sb1").GetComponent<AudioSource>().isPlaying);
		UnityHost.Run(2.7f);
		Assert.Equal(1f, Find("storyBg").GetComponent<AudioSource>().volume);
		UnityHost.Run(1f);
		Assert.InRange(Alpha("Image1"), -0.05f, 0.01f);
		Assert.InRange(Alpha("Image2"), 1f, 1.05f);
		Assert.True(Find("sb2").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("cd", story.GetComponent<Text>().text);
		UnityHost.Run(20f);
		Assert.Equal("2", UnityHost.loadedLevel);
	}

	[Fact]
	public void Skip_right_after_a_letter_or_before_the_next_message_stops_the_narration_and_types_each_later_message_once()
	{
		AutoType story = Story();
		UnityHost.Frame();
		// Skipping after one frame stops sb1, removes Skip and leaves the text empty.
		story.onSkip();
		Assert.False(Find("sb1").GetComponent<AudioSource>().isPlaying);
		Assert.Null(Find("Skip"));
		Assert.Equal("", story.GetComponent<Text>().text);
		string typed = "";
		bool skippedAgain = false;
		for (int frame = 1; frame < 2000 && UnityHost.loadedLevel == null; frame++)
		{
			string before = story.GetComponent<Text>().text;
			UnityHost.Frame();
			string text = story.GetComponent<Text>().text;
			// Collects each new non-empty text, so letter-by-letter typing adds every prefix.
			if (text != before && text != "") typed += " " + text;
			// When Skip shows again, Image2 must be up with an empty text before the second skip.
			if (skippedAgain || Find("Skip") == null) continue;
			Assert.InRange(Alpha("Image2"), 1f, 1.05f);
			Assert.Equal("", text);
			story.onSkip();
			skippedAgain = true;
		}
		Assert.True(skippedAgain);
		// The first two messages are never typed, and each later one is typed once, letter by
		// letter.
		Assert.Equal(" e ef g gh i ij", typed);
		Assert.Equal("2", UnityHost.loadedLevel);
	}

	[Fact]
	public void Music_object_lives_on_and_later_copies_destroy_themselves()
	{
		Load("Splash");
		GameObject music = Find("Music");
		Load("Splash");
		// The second Splash load keeps the same Music object, which is also
		// BgSoundController.Instance.
		Assert.Same(music, Find("Music"));
		Assert.Same(music.GetComponent<BgSoundController>(), BgSoundController.Instance);
		Find("Music").name = "kept";
		// Once the kept object is renamed, no Music is found, so the copy from the second load
		// removed itself.
		Assert.Null(Find("Music"));
	}

	[Fact]
	public void Time_keeper_sets_time_running_every_frame()
	{
		Add<NewBehaviourScript>("Time keeper");
		Time.timeScale = 0f;
		// One frame restores timeScale to 1 after it was set to 0.
		UnityHost.Frame();
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void Bools_are_stored_as_one_and_zero_and_the_default_serves_only_a_missing_key()
	{
		PlayerPrefsX.SetBool("on", true);
		PlayerPrefsX.SetBool("off", false);
		// Bools are stored as the ints 1 and 0, and the default is used only when the key is
		// missing.
		Assert.Equal(1, PlayerPrefs.GetInt("on"));
		Assert.Equal(0, PlayerPrefs.GetInt("off"));
		Assert.False(PlayerPrefsX.GetBool("off", true));
		Assert.True(PlayerPrefsX.GetBool("missing", true));
		Assert.False(PlayerPrefsX.GetBool("missing"));
	}
}
