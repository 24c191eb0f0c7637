using UnityEngine;

//football effect when it flys in speicail effect it rotate infinitely
public class footballEffect: MonoBehaviour {

	// Use this for initialization
	void Start () 
	{      //since the 360 degree is left in middle before loop it starts from 5 deg
		// Going from 5 to -15000 degrees at 750 per second takes about 20 seconds, after which the
		// spin stops.
		gameObject.transform.Rotate (new Vector3 (0, 0, 5));

		// after that by using iTween we rotate the z- axis untill the angle reaches 15000 degrees
		iTween.RotateTo(gameObject,iTween.Hash("z",-15000f,"speed",750f,"easeType",iTween.EaseType.linear));
	}

	// Update is called once per frame
	void Update () 
	{

	}
}
