// Stand-in for the iTween tween library, written from its callers in src/: each call adds an
// iTween component to the target that moves, scales, turns, punches or shakes it over scaled
// game time, then sends its onComplete message. A new tween takes over from a running one of its
// kind on the object, at the call or, with a delay, when the delay is over.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack, easeInOutBack }
	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, Rotate, Punch, Shake }

	public bool isRunning = true;
	Kind kind;
	Hashtable args;
	Vector3 from, to;
	float duration, delay, elapsed;
	bool begun;
	EaseType? ease;
	LoopType loop;

	/// <summary>The argument table: name, value, name, value; names are read without regard to case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, args); }
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, Kind.Punch, args); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, Kind.Shake, args); }

	public static void Stop(GameObject target)
	{
		iTween tween;
		while ((tween = target.GetComponent<iTween>()) != null)
		{
			tween.isRunning = false;
			Destroy(tween);
		}
	}

	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number("delay", args, 0f);
		tween.ease = args["easeType"] as EaseType?;
		tween.loop = args["loopType"] as LoopType? ?? LoopType.none;
		if (tween.delay <= 0f) tween.TakeOver();
	}

	/// <summary>Ends the running tweens of this kind on the object, without their onComplete.</summary>
	void TakeOver()
	{
		foreach (iTween other in gameObject.components.OfType<iTween>().ToList())
			if (other != this && other.kind == kind && other.elapsed >= other.delay) Destroy(other);
	}

	static float Number(string key, Hashtable args, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Current
	{
		get
		{
			switch (kind)
			{
				case Kind.Scale: case Kind.Punch: return transform.localScale;
				case Kind.Rotate: return transform.eulerAngles;
				default: return transform.position;
			}
		}
		set
		{
			switch (kind)
			{
				case Kind.Scale: case Kind.Punch: transform.localScale = value; break;
				case Kind.Rotate: transform.eulerAngles = value; break;
				default: transform.position = value; break;
			}
		}
	}

	/// <summary>Where the tween heads: the named axes (or "position"), the others left as they are.
	/// Punch and shake take the amounts instead.</summary>
	void Begin()
	{
		begun = true;
		from = Current;
		Vector3 start = kind == Kind.Punch || kind == Kind.Shake ? Vector3.zero : from;
		Vector3 target = args["position"] is Vector3 position ? position : start;
		to = new Vector3(Number("x", args, target.x), Number("y", args, target.y), Number("z", args, target.z));
		duration = args.ContainsKey("speed") ? (to - start).magnitude / Number("speed", args, 1f) : Number("time", args, 1f);
	}

	void Update()
	{
		if (!isRunning) return;
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun) { TakeOver(); Begin(); }
		float run = elapsed - delay;
		bool finished = loop == LoopType.none && run >= duration;
		float phase = duration <= 0f ? 1f : run / duration;
		if (loop == LoopType.loop) phase %= 1f;
		else if (loop == LoopType.pingPong) { phase %= 2f; if (phase > 1f) phase = 2f - phase; }
		Apply(finished ? 1f : Math.Min(phase, 1f));
		if (!finished) return;
		isRunning = false;
		Destroy(this);
		if (args["onComplete"] is string method)
			(args["onCompleteTarget"] as GameObject ?? gameObject).SendMessage(method);
	}

	void Apply(float phase)
	{
		float t = Ease(phase);
		if (kind == Kind.Punch)
			Current = from + to * (float)(Math.Sin(phase * Math.PI * 3.0) * (1f - phase));
		else if (kind == Kind.Shake)
			Current = from + new Vector3(Jitter(to.x), Jitter(to.y), Jitter(to.z)) * (1f - phase);
		else
			Current = from + (to - from) * t;
	}

	static float Jitter(float amount) { return UnityEngine.Random.Range(-amount, amount); }

	float Ease(float p)
	{
		const float s = 1.70158f, s2 = s * 1.525f;
		switch (ease)
		{
			case EaseType.easeOutBack: p -= 1f; return p * p * ((s + 1f) * p + s) + 1f;
			case EaseType.easeInOutBack:
				p *= 2f;
				if (p < 1f) return 0.5f * (p * p * ((s2 + 1f) * p - s2));
				p -= 2f;
				return 0.5f * (p * p * ((s2 + 1f) * p + s2) + 2f);
			default: return p;
		}
	}
}
