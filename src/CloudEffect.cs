/*
 * Moves a sprite back and forth between two points with a linear iTween, flipping it horizontally
 * at each end. moveToFinal starts the tween and a coroutine that waits the same time, swaps the
 * endpoint fields, snaps the object to the reached end and calls moveToFinal again.
 */
using UnityEngine;
using System.Collections;

public class CloudEffect : MonoBehaviour {

	public	float	finalx	=	3.559897f;
	public	float	finaly	=	3.336352f;
	
	public	float	initialx	=	-1.446528f;
	public	float	initialy	=	-1.844444f;
	public	float	time	=	2.5f;
	private			bool	twist;
	private			float	newPOsx;
	private			float	newPOsy;
	// Use this for initialization
	void Start () {
		moveToFinal();
	}
	
	void moveToFinal()
	{
		StartCoroutine(reposition());
		iTween.MoveTo(gameObject, iTween.Hash("x",finalx,"y",finaly,"time",time, "easeType", iTween.EaseType.linear));
	}
	
	IEnumerator reposition()
	{
		yield return new WaitForSeconds(time);
		
		
		
		// The first pass saves the reached end in newPOsx/newPOsy and aims at the initial point,
		// and the second restores that saved end as the target.
		if (twist == false)
		{
			twist = true;
			newPOsx = finalx;
			newPOsy = finaly;
			finalx = initialx;
			finaly = initialy;
			gameObject.transform.position	=	new Vector2(newPOsx,newPOsy);
			gameObject.GetComponent<tk2dSprite>().FlipX = !gameObject.GetComponent<tk2dSprite>().FlipX;
		}
		else
		{
			twist = false;
			initialx = finalx;
			initialy = finaly;
			finalx = newPOsx;
			finaly = newPOsy;
			
			gameObject.GetComponent<tk2dSprite>().FlipX = !gameObject.GetComponent<tk2dSprite>().FlipX;
			gameObject.transform.position	=	new Vector2	(initialx,initialy);
		}
		
		moveToFinal();
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
}
