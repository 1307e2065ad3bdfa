// Stand-in for the iTween tweening library: MoveTo, MoveFrom, ScaleTo, ScaleFrom and FadeTo over
// scaled time, linear, with delay and the oncomplete/onupdate callbacks. Each tween is a
// component of the object it moves, so it ends with that object.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	char kind;
	Hashtable args;
	float elapsed;
	bool begun;
	Vector3 from, to;
	Behaviour[] faded;
	float[] alphas;

	public static Hashtable Hash(params object[] pairs)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Add(target, args, 'm', false); }
	public static void MoveFrom(GameObject target, Hashtable args) { Add(target, args, 'm', true); }
	public static void ScaleTo(GameObject target, Hashtable args) { Add(target, args, 's', false); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Add(target, args, 's', true); }
	public static void FadeTo(GameObject target, Hashtable args) { Add(target, args, 'f', false); }

	static void Add(GameObject target, Hashtable args, char kind, bool back)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		if (back)
		{
			Vector3 was = tween.Value;
			tween.Value = tween.Axes(was);
			foreach (string axis in new[] { "x", "y", "z" })
				if (args.ContainsKey(axis)) args[axis] = Axis(was, axis);
		}
	}

	Vector3 Value {
		get { return kind == 'm' ? transform.position : transform.localScale; }
		set { if (kind == 'm') transform.position = value; else transform.localScale = value; }
	}

	Vector3 Axes(Vector3 v)
	{
		return new Vector3(Number("x", v.x), Number("y", v.y), Number("z", v.z));
	}

	static float Axis(Vector3 v, string axis) { return axis == "x" ? v.x : axis == "y" ? v.y : v.z; }

	float Number(string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	void Update()
	{
		elapsed += Time.deltaTime;
		// Only delay, time, the axis keys, alpha and the callback keys are read, so easetype,
		// looptype and islocal are ignored here, though iTween honours them.
		float delay = Number("delay", 0), time = Number("time", 1);
		if (elapsed < delay) return;
		if (!begun)
		{
			begun = true;
			// As in iTween, a tween that begins ends the running tweens of its kind on the object.
			foreach (iTween other in gameObject.components.OfType<iTween>().ToList())
				if (other != this && other.begun && other.kind == kind) Host.Kill(other);
			if (kind == 'f')
			{
				faded = Array.FindAll(gameObject.GetComponentsInChildren<Behaviour>(), c => c is GUITexture || c is GUIText);
				alphas = Array.ConvertAll(faded, c => c is GUITexture t ? t.color.a : ((GUIText)c).color.a);
			}
			else
			{
				from = Value;
				to = Axes(from);
			}
		}
		float k = time <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / time);
		if (kind == 'f')
			for (int i = 0; i < faded.Length; i++) Alpha(faded[i], Mathf.Lerp(alphas[i], Number("alpha", 0), k));
		else
			Value = Vector3.Lerp(from, to, k);
		Send("onupdate");
		if (k < 1) return;
		Host.Kill(this);
		Send("oncomplete");
	}

	static void Alpha(Behaviour c, float a)
	{
		if (c is GUITexture t) t.color.a = a;
		else ((GUIText)c).color.a = a;
	}

	void Send(string key)
	{
		// No parameter goes with the message: oncompleteparams and onupdateparams are ignored,
		// unlike iTween, which passes them.
		if (args[key] is string method)
			((args[key + "target"] as GameObject) ?? gameObject).SendMessage(method);
	}
}
