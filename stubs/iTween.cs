// Stand-in for iTween (the tween library): only the members that the project calls. A tween ends at
// once: the object is put at its target, then `oncomplete` is sent to `oncompletetarget`.
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear, spring, easeInOutExpo }

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		target.transform.localPosition = (Vector3)args ["position"];
		complete (target, args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Vector3 scale = target.transform.localScale;
		target.transform.localScale = new Vector3 (System.Convert.ToSingle (args ["x"] ?? scale.x),
			System.Convert.ToSingle (args ["y"] ?? scale.y), scale.z);
		complete (target, args);
	}

	static void complete (GameObject target, Hashtable args)
	{
		if (args.Contains ("oncomplete"))
			((GameObject)(args ["oncompletetarget"] ?? target)).SendMessage ((string)args ["oncomplete"]);
	}
}
