using UnityEngine;
using System.Collections;

//It rotate the cards in menu

public class SlideEffect : MonoBehaviour
{
	/// <summary>
	/// This flag is static, so all instances share it. Any slide clears it and any completion sets
	/// it.
	/// </summary>
	public static bool isSlideEffectDone = true;
	// Use this for initialization
	void Start ()
	{
	
	}



 //since we cannot give delay to iTween.rotate with time(i.e time of roation) tweener through c#script we will make it by system framework
	IEnumerator slideEffect (float angle, float time, float speed, string axis)
	{
     // making false to tellcurrent cards rotation is in completion if this want then as there  ,rotateDone()  makes it true

		isSlideEffectDone = false;

		// The flag is cleared before this half-second wait, so a slide counts as busy during the
		// delay too. The component then removes itself after waiting time.
		yield return new WaitForSeconds (0.5f);
	// abstarcting the  iTween.rotate function , it takes parameter as the axis and angle i.e double them and time , speed with two callback functions(targets are picked by names)
	// roateDOne(global refernce means static:target name should be OBJECT must be curent Game Object ):when this object to which its done 
	// onComplete(function name string,must be public):is the function we would like to execute when rotatio is done  
		iTween.RotateTo (gameObject, iTween.Hash (axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
		//up above refernce must public ,acording to function
		// the below dealys the  the ccurent card rotation by delayeing  f2 for certian time
		yield return new WaitForSeconds (time);
		// destroying it if the object rotation is done who code is existing here
		Destroy (gameObject.GetComponent<SlideEffect> ());
	}

  // f2 method , public since it makes tile onctioned same before , it allows next card to begin and destroys this after that
	public static void rotateDone ()
	{
		// This only resets the shared flag. Removing the component is left to the coroutine.
		isSlideEffectDone = true;

	}

	// Update is called once per frame
	void Update ()
	{

	}
}
