using UnityEngine;

//punch scalle effect like thunder or play thrill control for 15 seconds
public class punchScaleEffect: MonoBehaviour {

  /// <summary>
  /// With these defaults both axes are positive, so the dual punch runs. A zero or negative value
  /// drops that axis, and if both are non-positive no punch starts.
  /// </summary>
  public float scaleX=0.3f;
	public float scaleY=0.3f;
	public float time=1.5f;
	// Use this for initialization
	void Start () 
	{
        //for x axis  scaling the object
		if (scaleX > 0 && scaleY <= 0) {
			//ping pong = move in to and fro
         // easetype is for smoothness , since it behaes like sine wave  in timing 
			iTween.PunchScale (gameObject, iTween.Hash ("x", scaleX, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", time));
		//for y axis
		} else if (scaleY > 0 && scaleX <= 0) {
			iTween.PunchScale (gameObject, iTween.Hash ("y", scaleY, "easeType", iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong, "time", time));
		} 
		//dual scale
		else if (scaleY > 0 && scaleX > 0) {
			iTween.PunchScale (gameObject, iTween.Hash ("x", scaleX, "y",scaleY, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", time));
		}
	}

	// Update is called once per frame
	void Update () {

	}
}
