using UnityEngine;
using System.Collections;

//by using this we'll be abe to drop shine and white gliter from top to bottom infinetly moves and stops when he want
public class dropFallingEffect: MonoBehaviour {

	public float finalx;
	public float finaly;
	public float initialx;
	public float initialy;
	public float time;
	bool twist;
	float newPOsx;
	float newPOsy;
	// Use this for initialization
	void Start () 
	{
		// The first fall starts from the placed position. Later falls start from initialx and
		// initialy.
		moveToFinal ();
	}

	// main function
	void moveToFinal()
	{
		//since we normally cant give add time delay to iTween , we make third party twening for this
		iTween.MoveTo(gameObject,iTween.Hash("x",finalx,"y",finaly,"time",time,"easeType",iTween.EaseType.linear));
		//after sometime calling this again to begin scene anain from 0
		StartCoroutine (reposition ());
	}

	IEnumerator reposition()
	{
     // reseting the scene bg to zero position and callign again for menu to apperar eternally
		yield return new WaitForSeconds (time);
		// The object jumps back instead of tweening, so each cycle restarts instantly after time.
		gameObject.transform.position = new Vector2 (initialx, initialy);
		moveToFinal ();
	}

	// Update is called once per frame
	void Update () 
	{

	}
}
