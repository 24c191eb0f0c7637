/*
 * Shows the level selection screen. It hides the lock icon of every unlocked level, shows the
 * preview image for the chosen level, and allows Play only for unlocked levels. The chosen level
 * number is kept in GameManager.Instance.selected_Level and used to load the scene "Level"+n.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class Level_Selection : MonoBehaviour {

	public static int Counter = 0;
	private GameObject Images;
	private GameObject Btn_Play;

	void Start () {
		// Level 1 starts selected and is unlocked again on every visit.
		GameManager.Instance.selected_Level=1;
		Images=GameObject.Find("Images");
		Btn_Play=GameObject.Find("Btn_Play");

		PlayerPrefsX.SetBool("level1",false);
		StartCoroutine(Set_Scene());
	}

	void Update () {
	
	}

		private IEnumerator Set_Scene(){

				// A zero-second wait still yields, so lock icons are removed after Start returns.
				yield return new WaitForSeconds(00.0f);

				// With a default of true, a level that has no saved key stays locked. Only levels
				// 2 to 12 are checked here.
				if(!PlayerPrefsX.GetBool("level2",true)){
						lockCheck(2);
				}

				if(!PlayerPrefsX.GetBool("level3",true)){
						lockCheck(3);
				}

				if(!PlayerPrefsX.GetBool("level4",true)){
						lockCheck(4);
				}

				if(!PlayerPrefsX.GetBool("level5",true)){
						lockCheck(5);
				}
				if(!PlayerPrefsX.GetBool("level6",true)){
					lockCheck(6);
				}
				if(!PlayerPrefsX.GetBool("level7",true)){
					lockCheck(7);
				}
				if(!PlayerPrefsX.GetBool("level8",true)){
						lockCheck(8);
				}
				if(!PlayerPrefsX.GetBool("level9",true)){
						lockCheck(9);
				}
				if(!PlayerPrefsX.GetBool("level10",true)){
						lockCheck(10);
				}
				if(!PlayerPrefsX.GetBool("level11",true)){
						lockCheck(11);
				}
				if(!PlayerPrefsX.GetBool("level12",true)){
						lockCheck(12);
				}

		}

		/// <summary>
		/// A level is unlocked by disabling its "Lock"+i object.
		/// </summary>
		private void lockCheck(int i){
				GameObject go=GameObject.Find("Lock"+i);
				go.SetActive(false);
		}

		/// <summary>
		/// The button's tag holds its level number. For example, tag "4" reads "level4". If that
		/// key is true or missing, Play is hidden, and preview child 3 is shown.
		/// </summary>
		public void Select_Level(tk2dUIItem gm){
				print("Select_Level");
				Btn_Play.SetActive(true);
				if(PlayerPrefsX.GetBool("level"+int.Parse(gm.gameObject.tag),true)){
					Btn_Play.SetActive(false);
				}
				GameManager.Instance.selected_Level=int.Parse(gm.tag);
				Image_Reset(int.Parse(gm.tag)-1);
		}

		private void Goto_MainMenu(){
				if (Advertisement.IsReady()) {
					Advertisement.Show();
				}
				Application.LoadLevel("MainMenu");
		}

		/// <summary>
		/// Every preview is turned off first, so exactly one child, at index level-1, stays
		/// visible.
		/// </summary>
		private void Image_Reset(int i){
				print("Image_Reset");
				for (int k=0;k<Images.transform.childCount;k++) {
						Images.transform.GetChild (k).gameObject.SetActive(false);
				}
				Images.transform.GetChild (i).gameObject.SetActive(true);

		}

		/// <summary>
		/// The loading sprite and its collider are turned on before the scene load.
		/// </summary>
		private void Goto_GamePlay(){
				GameObject.Find("Loading").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("Loading").GetComponent<BoxCollider>().enabled=true;
				Application.LoadLevel("Level"+GameManager.Instance.selected_Level);

		}

}
