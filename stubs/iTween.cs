// Stand-in for iTween, the tweening library that the scripts call; NuGet does not serve it. A small
// working replacement written from its callers: each tween is a component of the tweened object and
// runs on the engine stand-in's frame loop. Every ease type is eased linearly.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack, easeInOutBack, spring }

	public enum LoopType { none, loop, pingPong }

	string method;
	Hashtable args;
	float delay, elapsed, duration;
	bool running;
	Vector3 from, to;

	/// <summary>
	/// Pairs of key and value; keys are read in any case.
	/// </summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table [((string)args [i]).ToLowerInvariant ()] = args [i + 1];
		}
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, "MoveTo", args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, "ScaleTo", args);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, "RotateTo", args);
	}

	public static void RotateBy (GameObject target, Hashtable args)
	{
		Launch (target, "RotateBy", args);
	}

	public static void ShakeRotation (GameObject target, Hashtable args)
	{
		Launch (target, "ShakeRotation", args);
	}

	/// <summary>
	/// Called each frame: one step toward the target of (remaining distance) x deltaTime / time, so
	/// the object nears the target and never lands on it.
	/// </summary>
	public static void MoveUpdate (GameObject target, Hashtable args)
	{
		bool local = IsLocal (args);
		Vector3 now = local ? target.transform.localPosition : target.transform.position;
		Vector3 next = now + (Goal (args, now, "position") - now) * (Time.deltaTime / Number (args, "time", 1));
		if (local) {
			target.transform.localPosition = next;
		} else {
			target.transform.position = next;
		}
	}

	/// <summary>
	/// Ends every tween on the object.
	/// </summary>
	public static void Stop (GameObject target)
	{
		foreach (iTween tween in target.components.OfType<iTween> ().ToArray ()) {
			Destroy (tween);
		}
	}

	/// <summary>
	/// A new tween of one kind on an object replaces the running tween of that kind.
	/// </summary>
	static void Launch (GameObject target, string method, Hashtable args)
	{
		iTween tween = target.components.OfType<iTween> ().FirstOrDefault (t => t.method == method) ?? target.AddComponent<iTween> ();
		tween.method = method;
		tween.args = args;
		tween.delay = Number (args, "delay", 0);
		tween.elapsed = 0;
		tween.running = false;
	}

	void Update ()
	{
		if (delay > 0.001f) {
			delay -= Time.deltaTime;
			return;
		}
		if (!running) {
			Begin ();
		}
		elapsed += Time.deltaTime;
		float t = Math.Min (elapsed / duration, 1);
		Apply (t);
		if (t < 1) {
			return;
		}
		elapsed = 0;
		object loop = args ["looptype"];
		if (loop is LoopType && (LoopType)loop == LoopType.pingPong) {
			Vector3 turn = from;
			from = to;
			to = turn;
		} else if (loop == null || (LoopType)loop == LoopType.none) {
			Destroy (this);
			string message = args ["oncomplete"] as string;
			if (message != null) {
				GameObject receiver = args ["oncompletetarget"] as GameObject ?? gameObject;
				receiver.SendMessage (message);
			}
		}
	}

	void Begin ()
	{
		running = true;
		duration = Number (args, "time", 1);
		switch (method) {
		case "MoveTo":
			from = IsLocal (args) ? transform.localPosition : transform.position;
			to = Goal (args, from, "position");
			break;
		case "ScaleTo":
			from = transform.localScale;
			to = Goal (args, from, "scale");
			break;
		case "RotateTo":
			from = transform.eulerAngles;
			to = Goal (args, from, "rotation");
			break;
		case "RotateBy":
			// The amounts are whole turns.
			from = transform.eulerAngles;
			to = from + Goal (args, new Vector3 (), "amount") * 360;
			if (args.ContainsKey ("speed")) {
				Vector3 turn = to - from;
				duration = (float)Math.Sqrt (turn.x * turn.x + turn.y * turn.y + turn.z * turn.z) / Number (args, "speed", 1);
			}
			break;
		default:
			from = to = transform.eulerAngles;
			break;
		}
	}

	void Apply (float t)
	{
		Vector3 value = from + (to - from) * t;
		if (method == "MoveTo") {
			if (IsLocal (args)) {
				transform.localPosition = value;
			} else {
				transform.position = value;
			}
		} else if (method == "ScaleTo") {
			transform.localScale = value;
		} else if (method == "ShakeRotation") {
			// Shakes less and less, and comes back to where it was.
			transform.eulerAngles = from + Goal (args, new Vector3 (), "amount") * ((1 - t) * (float)Math.Sin (t * 60));
		} else {
			transform.eulerAngles = value;
		}
	}

	/// <summary>
	/// The target: the vector under the key where one is given, then "x", "y" and "z" over it.
	/// </summary>
	static Vector3 Goal (Hashtable args, Vector3 current, string vectorKey)
	{
		if (args [vectorKey] is Vector3) {
			current = (Vector3)args [vectorKey];
		}
		current.x = Number (args, "x", current.x);
		current.y = Number (args, "y", current.y);
		current.z = Number (args, "z", current.z);
		return current;
	}

	static float Number (Hashtable args, string key, float fallback)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : fallback;
	}

	static bool IsLocal (Hashtable args)
	{
		return args ["islocal"] is bool && (bool)args ["islocal"];
	}
}
