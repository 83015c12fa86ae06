// A small working replacement for the iTween tweening library, written from how the game calls it
// (MoveTo, ScaleTo and RotateTo with a Hash of arguments); not iTween's code. Each call adds an
// iTween component to its target, which moves it in its own Update on Time.deltaTime.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutSine,
		easeInCirc,
		easeOutBack,
		easeOutElastic,
		easeInBounce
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

	static int added;
	int order;
	Kind kind;
	Hashtable args;
	bool begun, local;
	float elapsed, delay, duration;
	Vector3 from, to;
	EaseType ease;
	LoopType loop;

	/// <summary>
	/// Key, value pairs; the keys match whatever their case.
	/// </summary>
	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, Kind.Move, args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, Kind.Scale, args);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, Kind.Rotate, args);
	}

	static void Launch (GameObject target, Kind kind, Hashtable args)
	{
		var tween = target.AddComponent<iTween> ();
		tween.order = ++added;
		tween.kind = kind;
		tween.args = args;
		tween.local = args ["islocal"] is bool islocal && islocal;
		tween.delay = tween.Number ("delay", 0);
	}

	float Number (string key, float absent)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : absent;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		if (!begun) {
			if (elapsed < delay)
				return;
			elapsed -= delay;
			Begin ();
		}
		float progress = duration > 0 ? Math.Min (elapsed / duration, 1) : 1;
		Apply (progress < 1 ? from + (to - from) * Ease (progress) : to);
		if (progress < 1)
			return;
		if (loop == LoopType.none) {
			Destroy (this);
			if (args.ContainsKey ("oncomplete"))
				(args ["oncompletetarget"] as GameObject ?? gameObject).SendMessage ((string)args ["oncomplete"]);
			return;
		}
		elapsed -= duration;
		if (loop == LoopType.pingPong) {
			var end = to;
			to = from;
			from = end;
		}
	}

	// Reads the start values and removes the older tweens of the same kind on this object.
	void Begin ()
	{
		begun = true;
		foreach (var component in gameObject.components.ToArray ())
			if (component is iTween other && other.kind == kind && other.order < order)
				Destroy (other);
		from = Read ();
		to = args ["position"] is Vector3 position ? position : from;
		to = new Vector3 (Number ("x", to.x), Number ("y", to.y), Number ("z", to.z));
		duration = args.ContainsKey ("speed") ? (to - from).magnitude / Number ("speed", 1) : Number ("time", 1);
		// With no easetype the tween runs linear, unlike iTween, whose default ease is
		// easeOutExpo. An ease or loop type given as a string is ignored here and falls back to
		// linear and none, while iTween also reads these by name.
		ease = args ["easetype"] is EaseType easeType ? easeType : EaseType.linear;
		loop = args ["looptype"] is LoopType loopType ? loopType : LoopType.none;
	}

	Vector3 Read ()
	{
		if (kind == Kind.Scale)
			return transform.localScale;
		if (kind == Kind.Move)
			return local ? transform.localPosition : transform.position;
		return local ? transform.localEulerAngles : transform.eulerAngles;
	}

	void Apply (Vector3 value)
	{
		if (kind == Kind.Scale)
			transform.localScale = value;
		else if (kind == Kind.Move && local)
			transform.localPosition = value;
		else if (kind == Kind.Move)
			transform.position = value;
		else if (local)
			transform.localEulerAngles = value;
		else
			transform.eulerAngles = value;
	}

	float Ease (float p)
	{
		switch (ease) {
		case EaseType.easeOutSine:
			return (float)Math.Sin (p * Math.PI / 2);
		case EaseType.easeInCirc:
			return 1 - (float)Math.Sqrt (1 - p * p);
		case EaseType.easeOutBack:
			p -= 1;
			return p * p * (2.70158f * p + 1.70158f) + 1;
		case EaseType.easeOutElastic:
			return (float)(Math.Pow (2, -10 * p) * Math.Sin ((p * 10 - 0.75) * 2 * Math.PI / 3) + 1);
		case EaseType.easeInBounce:
			return 1 - BounceOut (1 - p);
		default:
			return p;
		}
	}

	static float BounceOut (float p)
	{
		if (p < 1 / 2.75f)
			return 7.5625f * p * p;
		if (p < 2 / 2.75f)
			return 7.5625f * (p -= 1.5f / 2.75f) * p + 0.75f;
		if (p < 2.5f / 2.75f)
			return 7.5625f * (p -= 2.25f / 2.75f) * p + 0.9375f;
		return 7.5625f * (p -= 2.625f / 2.75f) * p + 0.984375f;
	}
}
