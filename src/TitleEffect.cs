using UnityEngine;
using System.Collections;

// it moves the object anywhere acording to the inspectorv and spinns also
// it is used in breaking news effect background background logo,and also TITLE MENU FOR TENNIS

public class TitleEffect : MonoBehaviour
 {

	public Vector2 MOveTo;
	public float time;
	public float rotation;
	public float rotation_speed;

	// Use this for initialization
	void Start ()
	{
		StartCoroutine (RotateAndMove ());
	}

	// Update is called once per frame
	void Update ()
	{
	
	}

	// main function
	IEnumerator RotateAndMove ()
	{

          //creteria for movement on x-axis
		if (MOveTo.x != 0f && MOveTo.y == 0f) {
			Debug.Log ("hahah");
			// Zero on an axis means that axis is not moved, so an exact target of 0 cannot be
			// asked for. If both are zero, only the spin runs.
			iTween.MoveTo (gameObject, iTween.Hash ("x", MOveTo.x, "time", time, "easeType", iTween.EaseType.linear));
        	
		} 
		//for movement in y axis
		else if (MOveTo.y != 0f && MOveTo.x == 0f) {
			Debug.Log ("hahah");
			iTween.MoveTo (gameObject, iTween.Hash ("y", MOveTo.y, "time", time, "easeType", iTween.EaseType.linear));
      

		} 
		//for dual iamge movementm or x and y axis
		else if (MOveTo.x != 0f && MOveTo.y != 0f) {
			Debug.Log ("hahah");
			iTween.MoveTo (gameObject, iTween.Hash ("x", MOveTo.x, "y", MOveTo.y, "time", time, "easeType", iTween.EaseType.linear));
        
		}

		// for spin effect(rotation speed & angel ) with time(Time)
		iTween.RotateTo (gameObject, iTween.Hash ("x", rotation, "speed",rotation_speed, "time", time, "easeType", iTween.EaseType.linear));




		// After time, Stop cancels the move and the spin wherever they are. The x rotation then
		// returns to 0 within 0.1 seconds.
		yield return new WaitForSeconds (time);
       // stop all tweeners where this code is putted
		iTween.Stop (gameObject);
		// to rotate the object back to its posoition
		iTween.RotateTo (gameObject, iTween.Hash ("x", 0, "speed",rotation_speed, "time", 0.1, "easeType", iTween.EaseType.linear));
        //for scaling the scale
		gameObject.GetComponent<tk2dSprite> ().scale = new Vector2 (1f, 1f);
		// Scale is reset to 1 first, so the 1.2 punch always starts from the same size.
		iTween.PunchScale (gameObject, iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 0.5));
	}	
}
