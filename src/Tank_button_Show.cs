/*
 * Shows the GamePlay tank button while an object named "Car_Body" is inside this trigger, and
 * hides it when that object leaves.
 */
using UnityEngine;

public class Tank_button_Show : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

		void OnTriggerEnter(Collider other){
			if (other.gameObject.name.Equals("Car_Body")) {
				GameObject.Find("GamePlay").GetComponent<GamePlay>().Btn_Tank.SetActive(true);
			}
		}

		void OnTriggerExit(Collider other){
				if (other.gameObject.name.Equals("Car_Body")) {
						GameObject.Find("GamePlay").GetComponent<GamePlay>().Btn_Tank.SetActive(false);
				}
		}

}
