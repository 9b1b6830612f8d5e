// Stand-in for the iTween tweening plugin: each call adds a tween to its object, which sets the
// target value once "delay" and "time" (seconds of scaled time) have passed. Nothing draws the
// frames in between, so easing, loop types and other keys are ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType
	{
		none,
		loop,
		pingPong
	}

	string kind;
	Hashtable args;
	float elapsed;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Add (target, "move", args);
	}

	public static void FadeTo (GameObject target, Hashtable args)
	{
		Add (target, "fade", args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Add (target, "scale", args);
	}

	static void Add (GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
	}

	float Value (string key, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		if (elapsed < Value ("delay", 0) + Value ("time", 0))
			return;
		if (kind == "move")
			transform.position = new Vector3 (Value ("x", transform.position.x), Value ("y", transform.position.y), transform.position.z);
		if (kind == "scale")
			transform.localScale = new Vector3 (Value ("x", transform.localScale.x), Value ("y", transform.localScale.y), transform.localScale.z);
		if (kind == "fade" && guiTexture)
			guiTexture.color.a = Value ("alpha", 1);
		if (kind == "fade" && guiText)
			guiText.color.a = Value ("alpha", 1);
		Destroy (this);
	}
}
