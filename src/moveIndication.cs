using UnityEngine;

//declared for guidline of game over and pause menu for moving and rotating it
public class moveIndication: MonoBehaviour {

	public float x;
	public float y;
	/// <summary>
	/// The object is rotated only when rotate is positive. A negative value does nothing.
	/// </summary>
	public float rotate;
	public float time;
		public iTween.EaseType easeType;
	public iTween.LoopType loopType;
	// Use this for initialization
	void Start () 
	{
		// if there is any rotataion in axis
		if(rotate>0)
		{
           //from unity maths rotation on z axia by the rotate value
		gameObject.transform.Rotate (new Vector3 (0, 0, rotate));
		}
        
		//for making move in xaxis
		if(x>0&&y<=0)
		{
			// Targets are offsets from the position at Start. Negative x or y is ignored, and
			// nothing moves if neither is positive.
			iTween.MoveTo(gameObject,iTween.Hash("x",gameObject.transform.position.x+x,"time",time,"loopType",loopType,"easeType",easeType));
		}

		//for making move in yaxis
		else if(y>0&&x<=0)
		{
			iTween.MoveTo(gameObject,iTween.Hash("y",gameObject.transform.position.y+y,"time",time,"loopType",loopType,"easeType",easeType));
		}

		//for making dual move in xand y axis
		else if(x>0&&y>0)
		{
			iTween.MoveTo(gameObject,iTween.Hash("x",gameObject.transform.position.x+x,"y",gameObject.transform.position.y+y,"time",time,"loopType",loopType,"easeType",easeType));
		}
	}

	// Update is called once per frame
	void Update () 
	{
		


	}
}
