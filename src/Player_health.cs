/*
 * Copies FPSPlayer hitPoints into health each frame and fills the "HealthBar" image by
 * current/initial health. At 0 or below, it shows the failure panel and pauses GamePlay.
 * Health_Update subtracts Decrease_Health, so 100 becomes 95 with a fill of 0.95.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_health : MonoBehaviour {

		private float Inital_Health;
		public float health=100;
		public int Decrease_Health=5;
		public float value=1;

		void Start () {
				Inital_Health=health;
				gameObject.GetComponent<FPSPlayer>().hitPoints=health;
		}

		void Update () {
				value =gameObject.GetComponent<FPSPlayer>().hitPoints/Inital_Health;
				GameObject.Find("HealthBar").GetComponent<Image>().fillAmount=value;
				health=gameObject.GetComponent<FPSPlayer>().hitPoints;
				if(health<=0){
					GameObject.Find("GamePlay").GetComponent<GamePlay>().Level_Faild.SetActive(true);
					GameObject.Find("GamePlay").GetComponent<GamePlay>().gamestop=true;
				}
		}

		public void Health_Update(){
			health=health-Decrease_Health;
			gameObject.GetComponent<FPSPlayer>().hitPoints=health;
			value=health/Inital_Health;
		}

}
