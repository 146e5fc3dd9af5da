// Stand-in for iTween (the tweening asset): MoveTo, ScaleTo, RotateTo and ShakeRotation run as a
// component on the tweened object, with delay, loops and oncomplete; Pause, Resume and Stop act on
// all tweens of an object. Every ease runs as linear; the end value is exact. Not the asset itself.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack, easeOutCubic, easeOutBounce, easeInBack, easeInOutSine }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	float delay, time, elapsed;
	bool started, paused;
	Vector3 from, to;

	/// <summary>Keys match in any case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void ShakeRotation(GameObject target, Hashtable args) { Launch(target, "shake", args); }

	public static void Pause(GameObject target) { foreach (iTween t in Tweens(target)) t.paused = true; }
	public static void Resume(GameObject target) { foreach (iTween t in Tweens(target)) t.paused = false; }
	public static void Stop(GameObject target) { foreach (iTween t in Tweens(target)) Destroy(t); }

	static iTween[] Tweens(GameObject target)
	{
		return target.components.OfType<iTween>().ToArray();
	}

	/// <summary>A new tween replaces any tween of its kind on the object, running or paused.</summary>
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween t in Tweens(target))
			if (t.kind == kind) Destroy(t);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number("delay", 0f, args);
		tween.time = Number("time", 1f, args);
	}

	static float Number(string key, float otherwise, Hashtable args)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Value
	{
		get { return kind == "move" ? transform.position : kind == "scale" ? transform.localScale : transform.rotation.eulerAngles; }
		set
		{
			if (kind == "move") transform.position = value;
			else if (kind == "scale") transform.localScale = value;
			else transform.rotation = Quaternion.Euler(value.x, value.y, value.z);
		}
	}

	void Update()
	{
		if (paused) return;
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!started)
		{
			started = true;
			from = Value;
			// For a shake, to holds the angles it shakes within.
			to = kind == "shake" ? new Vector3(Number("x", 0f, args), Number("y", 0f, args), Number("z", 0f, args))
				: new Vector3(Number("x", from.x, args), Number("y", from.y, args), Number("z", from.z, args));
			if (args.Contains("speed")) time = (to - from).magnitude / Number("speed", 1f, args);
		}
		bool done = elapsed - delay >= time - 1e-4f;
		float t = done ? 1f : (elapsed - delay) / time;
		if (kind == "shake")
			Value = from + new Vector3(to.x * UnityEngine.Random.Range(-1f, 1f), to.y * UnityEngine.Random.Range(-1f, 1f), to.z * UnityEngine.Random.Range(-1f, 1f)) * (1f - t);
		else
			Value = done ? to : from + (to - from) * t;
		if (!done) return;
		LoopType loop = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		if (loop == LoopType.none) Destroy(this);
		elapsed = delay;
		if (loop == LoopType.pingPong && kind != "shake")
		{
			Vector3 back = from;
			from = to;
			to = back;
		}
		string oncomplete = args["oncomplete"] as string;
		if (!string.IsNullOrEmpty(oncomplete)) ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(oncomplete);
	}
}
