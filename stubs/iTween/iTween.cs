// Stand-in for iTween: Hashtable-driven tweens run by an iTween component added to the target and removed when done.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// One running tween on its GameObject. ValueTo sends the eased float to the "onupdate" method each frame; MoveTo/MoveBy
/// move the transform. Keys: "time", "easetype" (default easeOutExpo) and "looptype".
/// A new tween of the same kind on a GameObject stops the one running there.
/// </summary>
public class iTween : MonoBehaviour
{
	/// <summary>Easing curves (the ones used and the default easeOutExpo).</summary>
	public enum EaseType
	{
		easeOutQuad,
		easeOutExpo,
		easeOutCirc
	}

	/// <summary>none: run once; pingPong: go back and forth until stopped.</summary>
	public enum LoopType
	{
		none,
		pingPong
	}

	/// <summary>"value" or "move" followed by "to" or "by".</summary>
	string type;
	Hashtable args;
	float time, runningTime;
	EaseType easeType;
	LoopType loopType;
	bool started, reverse;
	// Start and end of the tween: the floats in x for ValueTo.
	Vector3 from, to;

	/// <summary>A Hashtable of key, value pairs.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Eases from "from" to "to" (floats), sending each value to "onupdate".</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "valueto");
	}

	/// <summary>Moves to "x"/"y" (other axes kept).</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "moveto");
	}

	/// <summary>Moves by "x"/"y".</summary>
	public static void MoveBy(GameObject target, Hashtable args)
	{
		Launch(target, args, "moveby");
	}

	static void Launch(GameObject target, Hashtable args, string type)
	{
		foreach (iTween other in target.GetComponents<iTween>())
			if (other.type == type) {
				other.args = null;
				Destroy(other);
			}
		iTween tween = target.AddComponent<iTween>();
		tween.type = type;
		tween.args = args;
		tween.time = Convert.ToSingle(args["time"]);
		tween.easeType = args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.easeOutExpo;
		tween.loopType = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
	}

	/// <summary>Reads the start and end values when the tween first updates.</summary>
	void Begin()
	{
		if (type == "valueto") {
			from = new Vector3(Convert.ToSingle(args["from"]), 0f, 0f);
			to = new Vector3(Convert.ToSingle(args["to"]), 0f, 0f);
			return;
		}
		from = transform.position;
		Vector3 given = type == "moveto" ? from : Vector3.zero;
		if (args.Contains("x")) given.x = Convert.ToSingle(args["x"]);
		if (args.Contains("y")) given.y = Convert.ToSingle(args["y"]);
		to = type == "moveto" ? given : from + given;
	}

	void Update()
	{
		if (args == null) return;
		if (!started) {
			started = true;
			Begin();
		}
		runningTime += Time.deltaTime;
		float percent = Mathf.Clamp01(runningTime / time);
		Apply(Ease(reverse ? 1f - percent : percent));
		if (percent < 1f) return;
		if (loopType == LoopType.pingPong) {
			reverse = !reverse;
			runningTime = 0f;
		} else {
			args = null;
			Destroy(this);
		}
	}

	/// <summary>The eased fraction at time fraction x.</summary>
	float Ease(float x)
	{
		switch (easeType) {
			case EaseType.easeOutQuad: return -x * (x - 2f);
			case EaseType.easeOutExpo: return x >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * x);
			default: return (float)Math.Sqrt(1f - (x - 1f) * (x - 1f));
		}
	}

	/// <summary>Sets the value at eased fraction e: sends it to "onupdate" or moves the transform.</summary>
	void Apply(float e)
	{
		Vector3 value = from + (to - from) * e;
		if (type == "valueto") gameObject.SendMessage((string)args["onupdate"], value.x);
		else transform.position = value;
	}
}
