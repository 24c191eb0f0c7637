/*
 * Runs a combat level. gamestop drives Time.timeScale every frame, so the level stays frozen until
 * the objective or OK panel is dismissed. A countdown coroutine shows a failure panel at zero.
 * Enemy kills are counted against Total_Enemy. Finishing a level writes false under the next
 * level's key, which unlocks it in level selection. It also switches control between the on-foot
 * player and a tank, limits tank fire with a cooldown, and rotates interstitial ads between three
 * networks on restart.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GamePlay : MonoBehaviour {

	/// <summary>
	/// Counter is static, so it survives scene reloads. It cycles 0, 1, 2, 0 to pick the ad network
	/// on successive restarts.
	/// </summary>
	public static int Counter = 0;

	public GameObject Player;
	public GameObject Fps_Camera;
	public GameObject Fps_Weapon;
	public GameObject Pause_panal;
	public GameObject Level_Faild;
	public GameObject Level_Complection;
	public GameObject Water;
	public GameObject btn_Player_Fire;

	public GameObject Btn_Zoom;
	public GameObject Player_Joy_Stick;
	public GameObject Btn_Run;
	public GameObject Btn_Change_Weapon;

	public GameObject Btn_Tank;
	public GameObject Tank_Cam;
	public GameObject Tank_JoyStick;
	public GameObject Btn_Tank_Fire;

	public GameObject Txt_Time;
	public GameObject Enemy_Bar;

	public int Total_Enemy=5;
	public int killed_Enemy;

	/// <summary>
	/// The level starts paused. Btn_Ok_Click or Objective clears this flag.
	/// </summary>
	public bool gamestop=true;
	public int level_time=100;

	public GameObject Env;
	public GameObject fire;
	public GameObject Enemys;

	private bool player_On;
	private int fire_Time=0;

	private bool ready=true;

	/// <summary>
	/// Env is spawned in Awake, so it exists before Start runs.
	/// </summary>
	void Awake(){
		Instantiate(Env);
	}

	void Start () {
		Player=GameObject.Find("FPS Player");
		Fps_Camera=GameObject.Find("FPS Camera");
		Fps_Weapon=GameObject.Find("FPS Weapons");
		GameObject.Find("VisibleBody").SetActive(false);
		Enemy_Bar.GetComponent<Text>().text=Total_Enemy+"/"+killed_Enemy;
	}

	void Update () {

		// Setting timeScale to 0 also halts WaitForSeconds, so the countdown and fire cooldown
		// pause along with the game.
		if(gamestop){
			Time.timeScale=0;
		}else
		{
			Time.timeScale=1;
		}

		// Levels 5, 10 and 12 finish only when no "Plane" object remains and the kills equal the
		// total exactly. This is checked every frame, and Enemy_Kill skips these levels.
		if(GameManager.Instance.selected_Level==5||GameManager.Instance.selected_Level==10||GameManager.Instance.selected_Level==12){
			if((GameObject.Find("Plane")==null)&&killed_Enemy==Total_Enemy){
				Level_Complection.SetActive(true);
				// For example, finishing level 5 writes false under "level6".
				PlayerPrefsX.SetBool("level"+(GameManager.Instance.selected_Level+1),false);
				gamestop=true;
			}
		}
		// The total is written first, so two kills out of five shows "5/2".
		Enemy_Bar.GetComponent<Text>().text=Total_Enemy+"/"+killed_Enemy;
	}

	public void ReSume(){
			Pause_panal.SetActive(false);
			gamestop=false;
	}

	/// <summary>
	/// The first restart shows a Unity ad if one is ready, the second shows an AdMob interstitial,
	/// and the third shows a Chartboost one. The counter then returns to 0.
	/// </summary>
	public void ReStart(){
		if (Counter == 0) {
			if (Advertisement.IsReady()) {
				Advertisement.Show ();
			} 
			Counter++;
		} else if (Counter == 1) {
			GameObject.FindGameObjectWithTag ("Admob").GetComponent<AdmobAds> ().ShowInterstitial ();
			Counter++;
		} else if (Counter == 2) {
			if (ChartboostSDK.Chartboost.hasInterstitial (ChartboostSDK.CBLocation.Default)) {
				ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
			}
			Counter = 0;
		}
		gamestop=false;
		Application.LoadLevel("Level_Selection");


	}

	public void Exit(){
		if (Advertisement.IsReady()) {
			Advertisement.Show();
		}
		gamestop=false;
		Application.LoadLevel("MainMenu");
		print("Exit");
	}


		public void Show_Pause_panal(){
			Pause_panal.SetActive(true);
			gamestop=true;
		}

		/// <summary>
		/// Each call shows the current value, waits one scaled second, decrements, and then starts
		/// a new call, until the value reaches 0. With level_time 100, it shows 100 down to 1, and
		/// the failure panel appears after 100 seconds.
		/// </summary>
		public IEnumerator Time_Counter(){
				Txt_Time.GetComponent<Text>().text=string.Empty+level_time;
				yield return new WaitForSeconds(1);
				level_time=level_time-1;
			if(level_time>0){
				StartCoroutine(Time_Counter());
			}else
			{
				Level_Faild.SetActive(true);
			}
		}

		/// <summary>
		/// Levels 5, 10 and 12 are excluded here because Update decides their completion.
		/// </summary>
		public void Enemy_Kill(){
				killed_Enemy++;
				Enemy_Bar.GetComponent<Text>().text=Total_Enemy+"/"+killed_Enemy;
				if(GameManager.Instance.selected_Level!=5&&GameManager.Instance.selected_Level!=10&&GameManager.Instance.selected_Level!=12){
					if(killed_Enemy>=Total_Enemy){
						Level_Complection.SetActive(true);
						PlayerPrefsX.SetBool("level"+(GameManager.Instance.selected_Level+1),false);
						gamestop=true;
					}
				}
		}

		/// <summary>
		/// Dismissing the panel unpauses the game, starts the countdown and enables the
		/// CharacterController.
		/// </summary>
		public void Btn_Ok_Click(){
				gamestop=false;
				GameObject.Find("Panel_Obj").SetActive(false);
				StartCoroutine(Time_Counter());
				Player.GetComponent<CharacterController>().enabled=true;
		}

		/// <summary>
		/// player_On true means tank mode. Entering the tank moves the player to Player_Point and
		/// parents it under Tank so it rides along. Leaving re-parents it under "Player".
		/// </summary>
		public void Change_Control(){
			if(player_On){
				Player.SetActive(true);
				Fps_Camera.SetActive(true);
				Fps_Weapon.SetActive(true);
				btn_Player_Fire.SetActive(true);
				Btn_Zoom.SetActive(true);
				Player_Joy_Stick.SetActive(true);
				Btn_Run.SetActive(true);
				Btn_Change_Weapon.SetActive(true);
				Btn_Tank_Fire.SetActive(false);
				Tank_JoyStick.SetActive(false);
				Tank_Cam.SetActive(false);
				player_On=false;
				Player.transform.parent=GameObject.Find("Player").transform;
			}else
			{
				Fps_Camera.SetActive(false);
				Fps_Weapon.SetActive(false);
				btn_Player_Fire.SetActive(false);
				Btn_Zoom.SetActive(false);
				Player_Joy_Stick.SetActive(false);
				Btn_Run.SetActive(false);
				Btn_Change_Weapon.SetActive(false);
				Btn_Tank_Fire.SetActive(true);
				Tank_JoyStick.SetActive(true);
				Tank_Cam.SetActive(true);
				player_On=true;
				Player.transform.position=GameObject.Find("Player_Point").transform.position;
				Player.transform.parent=GameObject.Find("Tank").transform;
			}
		}

		/// <summary>
		/// StopAllCoroutines also ends the countdown, so Time_Counter is restarted here and
		/// continues from the current level_time.
		/// </summary>
		public void Fire(){
				if(ready){
			ready=false;
					Instantiate(fire);
					fire_Time=0;
					StopAllCoroutines();
					StartCoroutine(cool_Down());
					StartCoroutine(Time_Counter());
				}
		}

		/// <summary>
		/// Each step counts one, waits a second and starts the next step. Tracing from fire_Time 0,
		/// the step that reaches 6 runs about 5 seconds after firing, and that restores ready. The
		/// chain keeps going until Fire stops it.
		/// </summary>
		private IEnumerator cool_Down(){
				fire_Time=fire_Time+1;
				yield return new WaitForSeconds(1);
				StartCoroutine(cool_Down());
				if(fire_Time>5){
					ready=true;
				}
		}

		public void Objective(){
			gamestop=false;
			GameObject.Find("Obj_Panel").SetActive(false);
			StartCoroutine(Time_Counter());
		}

	
}
