using UnityEngine;
//it applies the dual shake effect
public class Shaky : MonoBehaviour
{
  //declaring the varibales for shake effect ,and for timinh the shake effect

	public float shakyX;
	public float shakyY;
	public float time;
	// Use this for initialization
	void Start ()
	{   
		//for shake effect in x-axis
		if (shakyX > 0 && shakyY <= 0)
		{
			// Each branch requires the other axis to be zero or less. If both amounts are zero or
			// less, no shake starts.
			iTween.ShakePosition (gameObject, iTween.Hash ("x", shakyX, "loopType", iTween.LoopType.loop, "time", time));
		} 
		//for shake effect in y-axis 
		else if (shakyY > 0 && shakyX <= 0)
		{
			iTween.ShakePosition (gameObject, iTween.Hash ("y", shakyY, "loopType", iTween.LoopType.loop, "time", time));
		}
		//for dual level of shake effect in both axis at same time
		else if (shakyX > 0 && shakyY > 0)
		{
			iTween.ShakePosition (gameObject, iTween.Hash ("x", shakyX, "y",shakyY, "loopType", iTween.LoopType.loop, "time", time));
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
