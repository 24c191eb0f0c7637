/*
 * Pulses a sprite's alpha from 1 down to 0 and back up, each way taking half a second, until the
 * object is destroyed after time seconds. Update drives the two phases, and StartFade and
 * StartAppear each reset the shared clock before switching.
 */
using System;
using UnityEngine;

public class FadeInPulse : MonoBehaviour
{
	private const float timeItTakesToFade = 0.5f;

	public float time;

	public float fadeUpto;

	private float currentTime;

	private bool isFading;

	private bool isAppearing;

	private tk2dSprite spr;

	private float fadeValue = 1f;

	private void Start()
	{
		this.spr = base.gameObject.GetComponent<tk2dSprite>();
		this.StartFade();
	}

	private void Awake()
	{
		// Awake runs before Start, so the countdown to destruction begins as soon as the object is
		// active.
		UnityEngine.Object.Destroy(base.gameObject, this.time);
	}

	private void Update()
	{
		if (this.isFading)
		{
			this.currentTime += Time.deltaTime;
			if (this.currentTime <= timeItTakesToFade)
			{
				this.fadeValue = 1f - this.currentTime / timeItTakesToFade;
				this.spr.color = new Color(1f, 1f, 1f, this.fadeValue);
			}
			else
			{
				this.isFading = false;
				// The appear block below runs in this same frame, so the rising phase begins one
				// frame's deltaTime in.
				this.StartAppear();
			}
		}
		if (this.isAppearing)
		{
			this.currentTime += Time.deltaTime;
			if (this.currentTime <= timeItTakesToFade)
			{
				this.fadeValue = this.currentTime / timeItTakesToFade;
				this.spr.color = new Color(1f, 1f, 1f, this.fadeValue);
			}
			else
			{
				this.isAppearing = false;
				this.StartFade();
			}
		}
	}

	private void StartFade()
	{
		this.currentTime = 0f;
		this.isFading = true;
	}

	private void StartAppear()
	{
		this.currentTime = 0f;
		this.isAppearing = true;
	}
}
