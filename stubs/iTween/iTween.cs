// Stand-in for the iTween tween asset (not the asset itself): MoveTo, MoveAdd, ScaleTo, ScaleAdd and
// FadeTo, each a script added to the object and run by the engine's frames, and Hash for their arguments.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutSine, easeInOutQuint, easeInOutElastic }
	public enum LoopType { none, loop, pingPong }

	string kind;
	bool add;
	Hashtable args;
	float delay, time, elapsed;
	EaseType easeType;
	LoopType loopType;
	bool begun;
	Vector3 from, to;
	float fromAlpha, toAlpha;
	Vector3[] path;
	float pathLength;
	GUITexture fadedTexture;
	GUIText fadedText;

	/// <summary>The key and value pairs in a table whose keys are read without regard to case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", false, args);
	public static void MoveAdd(GameObject target, Hashtable args) => Launch(target, "move", true, args);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", false, args);
	public static void ScaleAdd(GameObject target, Hashtable args) => Launch(target, "scale", true, args);
	public static void FadeTo(GameObject target, Hashtable args) => Launch(target, "fade", false, args);

	static void Launch(GameObject target, string kind, bool add, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.add = add;
		tween.args = args;
		tween.delay = Number("delay", 0);
		tween.time = Number("time", 1);
		tween.easeType = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		tween.loopType = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;

		float Number(string key, float fallback) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun)
		{
			if (Conflicts()) return;
			Begin();
		}
		float t = time > 0 ? (elapsed - delay) / time : 1;
		bool done = t >= 1 && loopType == LoopType.none;
		if (done) t = 1;
		else if (loopType == LoopType.loop) t -= (float)Math.Floor(t);
		else if (loopType == LoopType.pingPong) t = Mathf.PingPong(t, 1);
		Apply(Ease(t));
		if (done) Destroy(this);
	}

	/// <summary>As it begins, the tween stops the one of its kind running on the object, or, where that one was
	/// launched with the very same arguments, ends itself and lets that one go on.</summary>
	bool Conflicts()
	{
		foreach (iTween running in gameObject.GetComponents<iTween>().Where(t => t != this && t.begun && t.kind == kind && !Host.doomed.Contains(t)))
		{
			if (running.add == add && running.args.Count == args.Count && args.Keys.Cast<object>().All(k => running.args.ContainsKey(k) && Equals(running.args[k], args[k])))
			{
				Destroy(this);
				return true;
			}
			Destroy(running);
		}
		return false;
	}

	/// <summary>Takes the start value once the delay is over, and works out the target.</summary>
	void Begin()
	{
		begun = true;
		if (kind == "fade")
		{
			fadedTexture = GetComponent<GUITexture>();
			fadedText = GetComponent<GUIText>();
			fromAlpha = fadedTexture != null ? fadedTexture.color.a : fadedText != null ? fadedText.color.a : 0;
			toAlpha = Convert.ToSingle(args["alpha"]);
			return;
		}
		from = kind == "move" ? transform.position : transform.localScale;
		to = add ? from + Axes(Vector3.zero) : Axes(from);
		path = kind == "move" && args["path"] is Vector3[] nodes ? new[] { from }.Concat(nodes).ToArray() : null;
		if (path == null) return;
		for (int i = 1; i < path.Length; i++) pathLength += Vector3.Distance(path[i - 1], path[i]);
		if (args.ContainsKey("speed")) time = pathLength / Convert.ToSingle(args["speed"]);
	}

	/// <summary>The x, y and z given, each axis left out taken from kept.</summary>
	Vector3 Axes(Vector3 kept) => new Vector3(
		args.ContainsKey("x") ? Convert.ToSingle(args["x"]) : kept.x,
		args.ContainsKey("y") ? Convert.ToSingle(args["y"]) : kept.y,
		args.ContainsKey("z") ? Convert.ToSingle(args["z"]) : kept.z);

	void Apply(float share)
	{
		if (kind == "fade")
		{
			float alpha = fromAlpha + (toAlpha - fromAlpha) * share;
			if (fadedTexture != null) { Color c = fadedTexture.color; c.a = alpha; fadedTexture.color = c; }
			else if (fadedText != null) { Color c = fadedText.color; c.a = alpha; fadedText.color = c; }
		}
		else if (path != null) transform.position = PointOnPath(Mathf.Clamp01(share));
		else if (kind == "move") transform.position = from + (to - from) * share;
		else transform.localScale = from + (to - from) * share;
	}

	/// <summary>The point that share of the way along the path's length, through its nodes in order.</summary>
	Vector3 PointOnPath(float share)
	{
		float left = share * pathLength;
		for (int i = 1; i < path.Length; i++)
		{
			float leg = Vector3.Distance(path[i - 1], path[i]);
			if (left <= leg && leg > 0) return Vector3.Lerp(path[i - 1], path[i], left / leg);
			left -= leg;
		}
		return path[path.Length - 1];
	}

	float Ease(float t)
	{
		switch (easeType)
		{
			case EaseType.easeInOutSine:
				return (float)(-0.5 * (Math.Cos(Math.PI * t) - 1));
			case EaseType.easeInOutQuint:
				return t < 0.5f ? 16 * t * t * t * t * t : 1 - (float)Math.Pow(-2 * t + 2, 5) / 2;
			case EaseType.easeInOutElastic:
				if (t <= 0 || t >= 1) return t;
				double c = 2 * Math.PI / 4.5, s = Math.Sin((20 * t - 11.125) * c);
				return (float)(t < 0.5 ? -Math.Pow(2, 20 * t - 10) * s / 2 : Math.Pow(2, -20 * t + 10) * s / 2 + 1);
			default:
				return t;
		}
	}
}
