/*
 * Runs the main menu. On start, the title scales in, and then the four buttons fly to the markers
 * p1 to p4 at 0.3-second intervals. The buttons quit the app, load level selection, or open the
 * more-fun and rate-us URLs set in the Inspector.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class My_Menu : MonoBehaviour {

	public string more_Fun;
	public string rate_Us;

	private GameObject title;
	private GameObject btn_Play;
	private GameObject btn_more_Fun;
	private GameObject btn_rate_Us;
	private GameObject btn_Exit;

	void Start () {
			title=GameObject.Find("Title");
			btn_Play=GameObject.Find("Btn_Play");
			btn_more_Fun=GameObject.Find("Btn_More_Fun");
			btn_rate_Us=GameObject.Find("Btn_Rate_Us");
			btn_Exit=GameObject.Find("Btn_Exit");
			StartCoroutine(Set_Scene());
	}

	private IEnumerator Set_Scene(){

				yield return new WaitForSeconds(0.0f);
				// The title scales to 1 over 0.5 seconds with an overshooting ease. Each later
				// button starts 0.3 seconds after the previous one.
				iTween.ScaleTo(title,iTween.Hash("x",1,"y",1,"time",0.5,"easeType",iTween.EaseType.easeOutBack));
				yield return new WaitForSeconds(0.3f);
				iTween.MoveTo(btn_Play,iTween.Hash("position",GameObject.Find("p1").transform.position,"time",0.3,"easeType",iTween.EaseType.easeOutBack));
				yield return new WaitForSeconds(0.3f);
				iTween.MoveTo(btn_more_Fun,iTween.Hash("position",GameObject.Find("p2").transform.position,"time",0.3,"easeType",iTween.EaseType.easeOutBack));
				yield return new WaitForSeconds(0.3f);
				iTween.MoveTo(btn_rate_Us,iTween.Hash("position",GameObject.Find("p3").transform.position,"time",0.3,"easeType",iTween.EaseType.easeOutBack));
				yield return new WaitForSeconds(0.3f);
				iTween.MoveTo(btn_Exit,iTween.Hash("position",GameObject.Find("p4").transform.position,"time",0.3,"easeType",iTween.EaseType.easeOutBack));
				yield return new WaitForSeconds(0.3f);
	}

	private void Exit(){
				Application.Quit();

	}

	private void Play(){
				Application.LoadLevel("Level_Selection");
	}

	private void More_Fun(){
				Application.OpenURL(more_Fun);
	}

	private void Rate_Us(){
				Application.OpenURL(rate_Us);
	}

	/// <summary>
	/// Time scale is set back to 1 every frame because it carries over between scenes. If gameplay
	/// left it at 0, the menu's waits and tweens would not run.
	/// </summary>
	void Update () {
			Time.timeScale=1;
	}
}
