/*
 * Lowers the sprite's alpha in 0.1-second steps for about time seconds, and after time seconds
 * turns off the help screen camera; the two coroutines run side by side.
 */
using System.Collections;
using UnityEngine;

public class FadeIn : MonoBehaviour
{
	public float time;

	public float alphaVal;

	private float counter;

	private void Start()
	{
		base.StartCoroutine(this.fadeInFunction());
		base.StartCoroutine(this.onCompleteFade());
	}

	private void Update()
	{
	}

	private IEnumerator fadeInFunction()
	{
		yield return new WaitForSeconds(0.1f);
		if (this.counter < this.time)
		{
			Debug.Log("auya");
			this.counter += 0.1f;
			// Each step removes alphaVal/time*0.1, so the drops add up to about alphaVal and the
			// RGB is reset to white. For example, time 2 and alphaVal 1 remove about 0.05 per step
			// over about 20 steps.
			base.gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, base.gameObject.GetComponent<tk2dSprite>().color.a - this.alphaVal / this.time * 0.1f);
			base.StartCoroutine(this.fadeInFunction());
		}
		yield break;
	}

	private IEnumerator onCompleteFade()
	{
		yield return new WaitForSeconds(this.time);
		// Find returns only active objects, so an inactive or missing help camera is left alone.
		if (GameObject.Find("helpScreenCamera") != null)
		{
			GameObject.Find("helpScreenCamera").SetActive(false);
		}
		yield break;
	}
}
