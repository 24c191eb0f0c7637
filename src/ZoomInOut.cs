using UnityEngine;
using System.Collections;

// it scales the object for x and y with time ,and stops when ardade (infite time)
public class ZoomInOut: MonoBehaviour {

	public float  x ;
	public float y;
	public float time;
	// Use this for initialization
	void Start () {
		// stretchWide and stretchTall start each other in turn and never end. With x = y = 0.1 the
		// scale alternates between (1.1, 0.9) and (0.9, 1.1).
		StartCoroutine (stretchWide ());
	}

	// Update is called once per frame
	void Update () {

	}

	//goes on scroling untill the another event harraped  ,here main coroutine
	IEnumerator stretchWide()
	{
     //we make third party tweening by abstracting the iTween.scaleto method for making the hamburger to scale x-axis infinetely (this is Fan made codde for title and breaking news BG V-TICKER)
		iTween.ScaleTo(gameObject,iTween.Hash("x",1f+x,"y",1f-y,"time",time,"easeType",iTween.EaseType.linear));
		//function
		yield return new WaitForSeconds(time);
		// The targets are absolute around 1, so any scale set in the editor is replaced.
		StartCoroutine (stretchTall ());
	}
	// when the time for the next event is over we twice the intially scale(y axis for untill it reaches  y=2)
	// for simplicity here we use for x-axis
	IEnumerator stretchTall()
	{
		//we make third party tweening by abstracting the iTween.scaleto method for making the hamburger to scale x-axis infinetely (this is Fan made codde for title and breaking news BG V-TICKER)
		iTween.ScaleTo(gameObject,iTween.Hash("x",1f-x,"y",1f+y,"time",time,"easeType",iTween.EaseType.linear));
		//function
		yield return new WaitForSeconds(time);
		StartCoroutine (stretchWide ());
	}
}
