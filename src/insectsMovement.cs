using UnityEngine;

//this script is for random motion and random times of any aminal you want (bettery concept is implemented for dust only)
public class insectsMovement: MonoBehaviour {
    
	//required varibales are declared here
  public static float maxHeight = 3.858404f;
	/// <summary>
	/// These bounds are static, so changing them affects every instance.
	/// </summary>
	public static float maxWidth = 2.386831f;
  public static float minHeight = -3.858404f;
	public static float minWidth = -2.386831f;


	// Use this for initialization
	void Start () 
	{
        //while random motion by itween to the objest we need to randmly come fucntion to generate random unpredictable result 
       //for the value of x and y is from the above parameters userdefined
		iTween.MoveTo (gameObject, iTween.Hash ("x", GetRandomNumber (minWidth, maxWidth), "y", GetRandomNumber (minHeight, maxHeight), "time", 5f, "onComplete", "changePositon", "onCompleteTarget", gameObject, "easeType", iTween.EaseType.linear));
	}

	// Update is called once per frame
	void Update () {

	}

  /// <summary>
  /// iTween calls this by name through onComplete, so the spelling must match the string. Each leg
  /// turns 90 degrees on z and lasts 5 seconds whatever the distance, so the speed varies.
  /// </summary>
  void changePositon()
	{
        
		gameObject.transform.Rotate(new Vector3(0,0,90));
		// for fucntionaling with properites as above but this conditional method helps to execute it for the above target GameOBject
		iTween.MoveTo (gameObject, iTween.Hash ("x", GetRandomNumber (minWidth, maxWidth), "y", GetRandomNumber (minHeight, maxHeight), "time", 5f, "onComplete", "changePositon", "onCompleteTarget", gameObject, "easeType", iTween.EaseType.linear));
	}

	// method for random integer , for meythod as args  is minimum and laNumber for x and y axispargement in this
	public float GetRandomNumber(float minimum, float maximum)
	{
        //using unity ppure maths rendom function for it
		return Random.Range(minimum, maximum);
	}
}
