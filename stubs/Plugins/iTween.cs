// Stand-in for the iTween plugin: no animation runs here, so each call leaves the object in the tween's end state.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for(int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Sets the "x" it is given, in local space when "local" is true.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		if(!args.ContainsKey("x"))
			return;
		float x = Convert.ToSingle(args["x"]);
		if(args["local"] is bool && (bool)args["local"])
			target.transform.localPosition = new Vector3(x, target.transform.localPosition.y, target.transform.localPosition.z);
		else
			target.transform.position = new Vector3(x, target.transform.position.y, target.transform.position.z);
	}

	/// <summary>A tween from the given values ends where the object already is.</summary>
	public static void MoveFrom(GameObject target, Hashtable args) { }
	public static void FadeFrom(GameObject target, Hashtable args) { }
}
