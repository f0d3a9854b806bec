// Stand-in for iTween (the tweening plug-in): a tween is a component on its target that runs for "time" seconds of stand-in time, then sends "oncomplete".
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs each tween as a component added to its target: Launch sets the start and the goal, each
/// Update moves on by frame time, and the last step removes the component and sends oncomplete. The
/// shared running list lets Stop and new launches find a target's tweens.
/// </summary>
public class iTween : MonoBehaviour
{
	static readonly List<iTween> running = new List<iTween>();

	string kind;
	Hashtable args;
	float time = 1f, elapsed, lastT;
	bool done;
	Vector3 from, to;
	Quaternion turnFrom, turnTo;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void MoveTo(GameObject target, Vector3 position, float time) { Launch(target, "move", Hash("position", position, "time", time)); }
	public static void MoveAdd(GameObject target, Vector3 amount, float time) { Launch(target, "moveadd", Hash("amount", amount, "time", time)); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void RotateTo(GameObject target, Vector3 rotation, float time) { Launch(target, "rotate", Hash("rotation", rotation, "time", time)); }
	public static void RotateAdd(GameObject target, Vector3 amount, float time) { Launch(target, "rotateadd", Hash("amount", amount, "time", time)); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "value", args); }

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in running.ToArray()) if (tween.gameObject == target) tween.End();
	}

	// An equal tween already running is kept and the new one dropped; a different MoveTo or
	// RotateTo takes over from the running one of its kind.
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		running.RemoveAll(t => t == null);
		foreach (iTween old in running.ToArray())
		{
			if (old.gameObject != target || old.kind != kind) continue;
			if (Same(old.args, args)) return;
			if (kind == "move" || kind == "rotate") old.End();
		}
		iTween tween = target.AddComponent<iTween>();
		running.Add(tween);
		tween.kind = kind;
		tween.args = args;
		if (args.ContainsKey("time")) tween.time = Convert.ToSingle(args["time"]);
		Transform tr = target.transform;
		if (kind == "move") { tween.from = tr.position; tween.to = Goal(args, "position", tr.position); }
		else if (kind == "rotate") { tween.turnFrom = tr.rotation; tween.turnTo = Quaternion.Euler(Goal(args, "rotation", Vector3.zero)); } // callers give x, y and z
		else if (kind == "value") { tween.from.x = Convert.ToSingle(args["from"]); tween.to.x = Convert.ToSingle(args["to"]); }
		else tween.to = (Vector3)args["amount"];
	}

	static bool Same(Hashtable a, Hashtable b)
	{
		if (a.Count != b.Count) return false;
		foreach (DictionaryEntry e in a)
			if (!b.ContainsKey(e.Key) || !Equals(e.Value, b[e.Key])) return false;
		return true;
	}

	static Vector3 Goal(Hashtable args, string key, Vector3 v)
	{
		if (args[key] is Vector3) return (Vector3)args[key];
		if (args.ContainsKey("x")) v.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) v.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) v.z = Convert.ToSingle(args["z"]);
		return v;
	}

	// The turn a part t of the way from a to b, the short way round.
	static Quaternion Blend(Quaternion a, Quaternion b, float t)
	{
		if (a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0f) b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
		Quaternion q = new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
		float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
		return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
	}

	void End()
	{
		done = true;
		running.Remove(this);
		Destroy(this);
	}

	void Update()
	{
		if (done) return;
		elapsed += Time.deltaTime;
		// Progress grows linearly with time, while the real iTween eases it (by default with
		// easeOutExpo) and reads delay and easetype, which this stub ignores.
		float t = time > 0f ? Math.Min(1f, elapsed / time) : 1f;
		Transform tr = transform;
		switch (kind)
		{
			case "move": tr.position = from + (to - from) * t; break;
			case "rotate": tr.rotation = Blend(turnFrom, turnTo, t); break;
			case "moveadd": tr.position = tr.position + to * (t - lastT); break;
			case "rotateadd": tr.Rotate(to * (t - lastT)); break;
			case "value": Send("onupdate", "onupdatetarget", from.x + (to.x - from.x) * t); break;
		}
		lastT = t;
		if (t < 1f) return;
		End();
		Send("oncomplete", "oncompletetarget", args["oncompleteparams"]);
	}

	void Send(string key, string targetKey, object arg)
	{
		string name = args[key] as string;
		if (string.IsNullOrEmpty(name)) return;
		GameObject receiver = args[targetKey] as GameObject;
		if (receiver == null) receiver = gameObject;
		if (arg == null) receiver.SendMessage(name);
		else receiver.SendMessage(name, arg);
	}
}
