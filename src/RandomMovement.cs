/*
 * Moves the object forever between random points inside the min and max width and height box,
 * taking 5 seconds per leg at constant speed. Each tween names changePositon as its completion
 * callback on this object, which starts the next leg, and StartAgainMovement restarts the chain
 * from outside.
 */
using System;
using UnityEngine;

public class RandomMovement : MonoBehaviour
{
	public float maxHeight;

	public float maxWidth;

	public float minHeight;

	public float minWidth;

	private void Start()
	{
		iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
		{
			"x",
			this.GetRandomNumber(this.minWidth, this.maxWidth),
			"y",
			this.GetRandomNumber(this.minHeight, this.maxHeight),
			"time",
			5f,
			"onComplete",
			"changePositon",
			"onCompleteTarget",
			base.gameObject,
			"easeType",
			iTween.EaseType.linear
		}));
	}

	private void Update()
	{
	}

	private void changePositon()
	{
		iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
		{
			"x",
			this.GetRandomNumber(this.minWidth, this.maxWidth),
			"y",
			this.GetRandomNumber(this.minHeight, this.maxHeight),
			"time",
			5f,
			"onComplete",
			"changePositon",
			"onCompleteTarget",
			base.gameObject,
			"easeType",
			iTween.EaseType.linear
		}));
	}

	public float GetRandomNumber(float minimum, float maximum)
	{
		// This is the float Random.Range, so each coordinate can be any value from minimum to
		// maximum; equal bounds pin that axis.
		return UnityEngine.Random.Range(minimum, maximum);
	}

	public void StartAgainMovement()
	{
		iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
		{
			"x",
			this.GetRandomNumber(this.minWidth, this.maxWidth),
			"y",
			this.GetRandomNumber(this.minHeight, this.maxHeight),
			"time",
			5f,
			"onComplete",
			"changePositon",
			"onCompleteTarget",
			base.gameObject,
			"easeType",
			iTween.EaseType.linear
		}));
	}
}
