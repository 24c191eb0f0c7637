/*
 * After Delay seconds, rotates the object on the axis named by angleAxis to angle. Once time plus
 * Delay more seconds pass, it rotates the object back to 0 and stops.
 */
using System.Collections;
using UnityEngine;

public class RotatoryEffect : MonoBehaviour
{
	/// <summary>
	/// Used as the iTween hash key, so it must be an axis key such as x, y or z.
	/// </summary>
	public string angleAxis = string.Empty;

	public float angle;

	public float time;

	public float speed;

	public float Delay;

	private void Start()
	{
		base.StartCoroutine(this.rotationEffect());
	}

	private void Update()
	{
	}

	private IEnumerator rotationEffect()
	{
		yield return new WaitForSeconds(this.Delay);
		iTween.RotateTo(base.gameObject, iTween.Hash(new object[]
		{
			this.angleAxis,
			this.angle,
			"speed",
			this.speed,
			"time",
			this.time,
			"easeType",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(this.time + this.Delay);
		iTween.RotateTo(base.gameObject, iTween.Hash(new object[]
		{
			this.angleAxis,
			0,
			"speed",
			this.speed,
			"time",
			this.time,
			"easeType",
			iTween.EaseType.linear
		}));
	}
}
