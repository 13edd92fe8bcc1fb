// Stand-in for iTween: Hashtable-driven tweens run by an iTween component added to the target and removed when done.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// One running tween on its GameObject. ValueTo sends the eased value to "onupdate" each frame; MoveTo/MoveBy move the
/// transform. Keys: "time" (default 1), "delay", "easetype" (EaseType or its name, default easeOutExpo), "looptype"
/// (LoopType or its name), "oncomplete"/"oncompletetarget"/"oncompleteparams" and "onupdate"/"onupdatetarget".
/// A new tween of the same kind on a GameObject stops the one running there.
/// </summary>
public class iTween : MonoBehaviour
{
	/// <summary>Easing curves (the ones used plus linear and the default easeOutExpo).</summary>
	public enum EaseType
	{
		easeOutQuad,
		easeOutExpo,
		easeOutCirc,
		linear
	}

	/// <summary>none: run once; pingPong: go back and forth until stopped.</summary>
	public enum LoopType
	{
		none,
		pingPong
	}

	/// <summary>"value" or "move" followed by "to" or "by".</summary>
	public string type;
	Hashtable args;
	float time, delay, runningTime;
	EaseType easeType;
	LoopType loopType;
	bool started, reverse;
	// Start and end of the tween: floats in x for a float ValueTo.
	Vector3 from, to;
	bool isFloat, isLocal;

	/// <summary>A Hashtable of key, value pairs.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Eases from "from" to "to" (float or Vector3), sending each value to "onupdate".</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "valueto");
	}

	/// <summary>Moves to "position" or to "x"/"y"/"z" (other axes kept); "islocal" moves localPosition.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "moveto");
	}

	/// <summary>Moves by "amount" or by "x"/"y"/"z".</summary>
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
		tween.time = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
		tween.delay = args.Contains("delay") ? Convert.ToSingle(args["delay"]) : 0f;
		tween.easeType = Read(args["easetype"], EaseType.easeOutExpo);
		tween.loopType = Read(args["looptype"], LoopType.none);
		tween.isLocal = args.Contains("islocal") && (bool)args["islocal"];
	}

	/// <summary>An enum value given as itself or by name, or fallback when absent.</summary>
	static T Read<T>(object value, T fallback) where T : struct
	{
		if (value == null) return fallback;
		if (value is string) return (T)Enum.Parse(typeof(T), (string)value, true);
		return (T)value;
	}

	Vector3 Position
	{
		get { return isLocal ? transform.localPosition : transform.position; }
		set { if (isLocal) transform.localPosition = value; else transform.position = value; }
	}

	/// <summary>Reads the start and end values when the delay is over.</summary>
	void Begin()
	{
		if (type == "valueto") {
			isFloat = !(args["from"] is Vector3);
			from = isFloat ? new Vector3(Convert.ToSingle(args["from"]), 0f, 0f) : (Vector3)args["from"];
			to = isFloat ? new Vector3(Convert.ToSingle(args["to"]), 0f, 0f) : (Vector3)args["to"];
			return;
		}
		from = Position;
		Vector3 given = type == "moveto" ? from : Vector3.zero;
		if (args.Contains("position")) given = (Vector3)args["position"];
		if (args.Contains("amount")) given = (Vector3)args["amount"];
		if (args.Contains("x")) given.x = Convert.ToSingle(args["x"]);
		if (args.Contains("y")) given.y = Convert.ToSingle(args["y"]);
		if (args.Contains("z")) given.z = Convert.ToSingle(args["z"]);
		to = type == "moveto" ? given : from + given;
	}

	void Update()
	{
		if (args == null) return;
		if (delay > 0f) {
			delay -= Time.deltaTime;
			return;
		}
		if (!started) {
			started = true;
			Begin();
		}
		runningTime += Time.deltaTime;
		float percent = time <= 0f ? 1f : Mathf.Clamp01(runningTime / time);
		Apply(Ease(reverse ? 1f - percent : percent));
		if (percent < 1f) return;
		Hashtable a = args;
		if (loopType == LoopType.pingPong) {
			reverse = !reverse;
			runningTime = 0f;
		} else {
			args = null;
			Destroy(this);
		}
		Call(a, "oncomplete", "oncompletetarget", a["oncompleteparams"]);
	}

	/// <summary>The eased fraction at time fraction x.</summary>
	float Ease(float x)
	{
		switch (easeType) {
			case EaseType.easeOutQuad: return -x * (x - 2f);
			case EaseType.easeOutExpo: return x >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * x);
			case EaseType.easeOutCirc: return (float)Math.Sqrt(1f - (x - 1f) * (x - 1f));
			default: return x;
		}
	}

	/// <summary>Sets the value at eased fraction e: sends it to "onupdate" or moves the transform.</summary>
	void Apply(float e)
	{
		Vector3 value = from + (to - from) * e;
		if (type == "valueto") Call(args, "onupdate", "onupdatetarget", isFloat ? (object)value.x : value);
		else Position = value;
	}

	/// <summary>Sends the method named by a[methodKey] with value to a[targetKey] (default this GameObject).</summary>
	void Call(Hashtable a, string methodKey, string targetKey, object value)
	{
		string method = a[methodKey] as string;
		if (method == null) return;
		GameObject target = a[targetKey] as GameObject;
		(target != null ? target : gameObject).SendMessage(method, value);
	}
}
