// Stand-in for iTween, the tweening library: a small working replacement written from the game's calls.
// Each MoveTo, ScaleTo or RotateTo adds an iTween component to the tweened object, which moves it in
// its Update; a new tween of the same kind replaces the running one when it starts.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		spring,
		easeOutQuad,
		easeOutSine,
		easeOutBounce,
		easeInOutBounce,
		easeOutElastic
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong
	}

	enum Kind
	{
		Move,
		Scale,
		Rotate
	}

	static int launched;

	Kind kind;
	Hashtable args;
	int order;
	bool begun, paused, stopped;
	float elapsed, duration;
	Vector3 from, to;

	/// <summary>
	/// Pairs of key and value; keys are read without regard to case.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Move, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Scale, args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Rotate, args);
	}

	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.order = ++launched;
	}

	public static void Pause(GameObject target)
	{
		foreach (Component component in target.components)
			if (component is iTween)
				((iTween)component).paused = true;
	}

	public static void Resume(GameObject target)
	{
		foreach (Component component in target.components)
			if (component is iTween)
				((iTween)component).paused = false;
	}

	public static void Stop(GameObject target)
	{
		foreach (Component component in target.components)
			if (component is iTween)
				((iTween)component).End();
	}

	void Start()
	{
		foreach (Component component in gameObject.components)
		{
			iTween other = component as iTween;
			if (other != null && other.kind == kind && other.order < order)
				other.End();
		}
	}

	void End()
	{
		stopped = true;
		Destroy(this);
	}

	float Number(string key, float fallback)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	bool Local()
	{
		return args.Contains("islocal") && (bool)args["islocal"];
	}

	Vector3 Current()
	{
		if (kind == Kind.Scale)
			return transform.localScale;
		if (kind == Kind.Rotate)
			return transform.eulerAngles;
		return Local() ? transform.localPosition : transform.position;
	}

	void Apply(Vector3 value)
	{
		if (kind == Kind.Scale)
			transform.localScale = value;
		else if (kind == Kind.Rotate)
			transform.eulerAngles = value;
		else if (Local())
			transform.localPosition = value;
		else
			transform.position = value;
	}

	/// <summary>
	/// Takes the start values when the delay ends; the duration is time, or the distance over speed.
	/// </summary>
	void Begin()
	{
		begun = true;
		from = Current();
		// Here position must be a Vector3, and a Transform would fail this cast, while the real
		// iTween also accepts a Transform for it.
		to = args.Contains("position") ? (Vector3)args["position"] : from;
		to = new Vector3(Number("x", to.x), Number("y", to.y), Number("z", to.z));
		duration = args.Contains("speed") ? (to - from).magnitude / Number("speed", 1f) : Number("time", 1f);
	}

	void Update()
	{
		if (stopped || paused)
			return;
		// Time here always advances by Time.deltaTime, while the real iTween also honours an
		// ignoretimescale key that this stub never reads.
		elapsed += Time.deltaTime;
		float playing = elapsed - Number("delay", 0f);
		if (playing < 0f)
			return;
		if (!begun)
			Begin();
		float progress = duration > 0f ? playing / duration : 1f;
		LoopType loop = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		if (loop == LoopType.loop)
			progress %= 1f;
		else if (loop == LoopType.pingPong)
			progress = progress % 2f <= 1f ? progress % 2f : 2f - progress % 2f;
		else if (progress >= 1f)
		{
			Apply(to);
			End();
			// Only oncomplete is sent here, with no argument, while the real iTween also calls
			// onstart and onupdate and passes oncompleteparams with the message.
			string message = args["oncomplete"] as string;
			GameObject target = args["oncompletetarget"] as GameObject ?? gameObject;
			if (!string.IsNullOrEmpty(message))
				target.SendMessage(message);
			return;
		}
		Apply(from + (to - from) * Ease(progress));
	}

	float Ease(float t)
	{
		EaseType ease = args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		switch (ease)
		{
			case EaseType.spring:
				return 1f - (float)(Math.Cos(t * Math.PI * 2.5) * Math.Pow(1 - t, 3));
			case EaseType.easeOutQuad:
				return 1f - (1f - t) * (1f - t);
			case EaseType.easeOutSine:
				return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeOutBounce:
				return Bounce(t);
			case EaseType.easeInOutBounce:
				return t < 0.5f ? (1f - Bounce(1f - 2f * t)) / 2f : (1f + Bounce(2f * t - 1f)) / 2f;
			case EaseType.easeOutElastic:
				return t <= 0f || t >= 1f ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
			default:
				return t;
		}
	}

	static float Bounce(float t)
	{
		if (t < 1f / 2.75f)
			return 7.5625f * t * t;
		if (t < 2f / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
