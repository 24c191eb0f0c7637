using UnityEngine;
using System.Collections;

// this script will eable to make the game object rotate contineously
public class RotatoryLoop : MonoBehaviour
{
	//for angle,name of axis we need to roatte and change recpectivvely from inspecter of unity engine
	public float angle ;
	/// <summary>
	/// angleAxis is used as the iTween hash key, so it must name an axis such as "x", "y" or "z".
	/// </summary>
	public string angleAxis = string.Empty;
	public float time = 0f;
	public float speed ;
	public float Delay;
	public iTween.EaseType easeType;
	public iTween.LoopType loopType;

	// Use this for initialization
	void Start ()
	{
		//start the coroutines
		StartCoroutine (rotationEffect ());
	}

	// Update is called once per frame
	void Update ()
	{

	
	}
  //cotoutine
	IEnumerator rotationEffect ()
	{
      // delay snce for waitfor seconds(float no)
		yield return new WaitForSeconds (Delay);
		iTween.RotateTo (gameObject, iTween.Hash (angleAxis,angle,"speed",speed,"time",time,"easeType",easeType,"loopType",loopType));



	}
   // a function that start agsin couroutine if it need
	public void StartAgainRotation(){
		// Each call waits Delay again and issues a new RotateTo, even if an earlier call has not
		// fired yet.
		StartCoroutine (rotationEffect ());
	}

}
