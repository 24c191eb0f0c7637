using UnityEngine;

public class ArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Ping-pongs the x scale toward 0.98 at a slow linear speed, forever.
		iTween.ScaleTo(gameObject, iTween.Hash("x", .98, "loopType", iTween.LoopType.pingPong, "speed", .1f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
