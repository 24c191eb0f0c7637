/*
 * Raises the sprite's alpha by alphaVal/time*0.1 every 0.1 seconds until a counter reaches time,
 * so over about time seconds alpha climbs by about alphaVal. For example, time 1 and alphaVal 1
 * add about 0.1 per step.
 */
using System.Collections;
using UnityEngine;

public class FadeOut : MonoBehaviour
{
	public float time;

	public float alphaVal;

	private float counter;

	private void Start()
	{
		base.StartCoroutine(this.fadeInFunction());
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
			base.gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, base.gameObject.GetComponent<tk2dSprite>().color.a + this.alphaVal / this.time * 0.1f);
			base.StartCoroutine(this.fadeInFunction());
		}
		yield break;
	}
}
