// Stand-in for the iTween tween library, written from the calls in src/: each tween is a
// component on its object that moves, scales or turns the transform frame by frame. A new tween
// of the same kind replaces the one the object has.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// The real iTween has many more ease types; this stub knows only these six.
	/// </summary>
	public enum EaseType { linear, easeOutBack, easeInBack, easeOutElastic, easeOutSine, easeInBounce }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Vector3 from, to;
	Vector3[] path;
	float time, elapsed;
	Hashtable args;

	/// <summary>
	/// Pairs of key and value; keys are matched whatever their case.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", Target(target.transform.position, args, "position"), args).path = (Vector3[])args["path"];
	}

	public static void MoveAdd(GameObject target, Hashtable args)
	{
		Launch(target, "move", target.transform.position + Target(Vector3.zero, args, "amount"), args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", Target(target.transform.localScale, args, "scale"), args);
	}

	/// <summary>
	/// Turns to the given angles in degrees, over "time" or at "speed" degrees a second.
	/// </summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, "rotate", Target(target.transform.localEulerAngles, args, "rotation"), args);
		Vector3 turn = tween.to - tween.from;
		if (args.Contains("speed"))
			tween.time = Math.Max(Math.Abs(turn.x), Math.Max(Math.Abs(turn.y), Math.Abs(turn.z))) / Convert.ToSingle(args["speed"]);
	}

	public static void Pause(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			tween.enabled = false;
	}

	public static void Resume(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			tween.enabled = true;
	}

	static Vector3 Target(Vector3 v, Hashtable args, string whole)
	{
		if (args.Contains(whole))
			return (Vector3)args[whole];
		if (args.Contains("x"))
			v.x = Convert.ToSingle(args["x"]);
		if (args.Contains("y"))
			v.y = Convert.ToSingle(args["y"]);
		if (args.Contains("z"))
			v.z = Convert.ToSingle(args["z"]);
		return v;
	}

	static iTween Launch(GameObject target, string kind, Vector3 to, Hashtable args)
	{
		foreach (iTween old in target.GetComponents<iTween>())
			if (old.kind == kind)
				Destroy(old);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.from = tween.Value;
		tween.to = to;
		tween.time = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1;
		tween.args = args;
		return tween;
	}

	Vector3 Value
	{
		get { return kind == "move" ? transform.position : kind == "scale" ? transform.localScale : transform.localEulerAngles; }
		set
		{
			if (kind == "move")
				transform.position = value;
			else if (kind == "scale")
				transform.localScale = value;
			else
				transform.localEulerAngles = value;
		}
	}

	void Update()
	{
		// Time advances by the fixed Host.frame, where the real iTween uses Time.deltaTime; keys
		// such as "delay" are not read at all.
		elapsed += Host.frame;
		float t = time <= 0 ? 1 : Math.Min(elapsed / time, 1);
		Apply(Ease(args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear, t));
		if (t < 1)
			return;
		LoopType loop = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		elapsed = 0;
		if (loop == LoopType.pingPong)
		{
			Vector3 back = from;
			from = to;
			to = back;
		}
		else if (loop == LoopType.none)
		{
			Destroy(this);
			if (args.Contains("oncomplete"))
				((GameObject)(args["oncompletetarget"] ?? gameObject)).SendMessage((string)args["oncomplete"]);
		}
	}

	/// <summary>
	/// A path is followed node to node, each leg taking an equal share of the time.
	/// </summary>
	void Apply(float e)
	{
		if (path == null)
		{
			Value = from + (to - from) * e;
			return;
		}
		// Legs are straight lines between nodes, where the real iTween curves through a path's
		// nodes.
		float legs = e * (path.Length - 1);
		int leg = Math.Max(0, Math.Min((int)legs, path.Length - 2));
		Value = path[leg] + (path[leg + 1] - path[leg]) * (legs - leg);
	}

	static float Ease(EaseType ease, float t)
	{
		const float back = 1.70158f;
		switch (ease)
		{
			case EaseType.easeOutBack:
				t -= 1;
				return t * t * ((back + 1) * t + back) + 1;
			case EaseType.easeInBack:
				return t * t * ((back + 1) * t - back);
			case EaseType.easeOutElastic:
				return t >= 1 ? 1 : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
			case EaseType.easeOutSine:
				return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeInBounce:
				return 1 - BounceOut(1 - t);
		}
		return t;
	}

	static float BounceOut(float t)
	{
		if (t < 1 / 2.75f)
			return 7.5625f * t * t;
		if (t < 2 / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
