// Stand-in for the iTween tween library (not available here): written from its callers here, it moves
// and scales objects over the given time in its own Update, then removes itself.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	enum Kind { Move, Punch, Shake }

	Kind kind;
	float time;
	float elapsed;
	Vector3 from;		// start position, or the original scale
	Vector3 to;			// end position
	Vector3 amount;		// scale disturbance
	bool hasLookTarget;
	Vector3 lookTarget;
	string axis;

	// Pairs of key and value into a Hashtable
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Vector3 position, float time)
	{
		MoveTo (target, Hash ("position", position, "time", time));
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Vector3 position = target.transform.position;
		Move (target, args, position, Values (position, args));
	}

	// Jumps to the given values, then moves back to where it was
	public static void MoveFrom (GameObject target, Hashtable args)
	{
		Vector3 position = target.transform.position;
		Vector3 start = Values (position, args);
		target.transform.position = start;
		Move (target, args, start, position);
	}

	public static void PunchScale (GameObject target, Vector3 amount, float time)
	{
		Scale (target, Kind.Punch, amount, time);
	}

	public static void ShakeScale (GameObject target, Hashtable args)
	{
		Scale (target, Kind.Shake, Values (Vector3.zero, args), Duration (args));
	}

	// "position", else "x"/"y"/"z" replacing those parts of the given vector
	static Vector3 Values (Vector3 vector, Hashtable args)
	{
		if (args.ContainsKey ("position"))
			return (Vector3)args ["position"];
		if (args.ContainsKey ("x"))
			vector.x = System.Convert.ToSingle (args ["x"]);
		if (args.ContainsKey ("y"))
			vector.y = System.Convert.ToSingle (args ["y"]);
		if (args.ContainsKey ("z"))
			vector.z = System.Convert.ToSingle (args ["z"]);
		return vector;
	}

	static float Duration (Hashtable args)
	{
		return System.Convert.ToSingle (args ["time"]);
	}

	static void Move (GameObject target, Hashtable args, Vector3 from, Vector3 to)
	{
		iTween tween = Launch (target, Kind.Move, Duration (args));
		tween.from = from;
		tween.to = to;
		tween.hasLookTarget = args.ContainsKey ("looktarget");
		if (tween.hasLookTarget)
			tween.lookTarget = (Vector3)args ["looktarget"];
		tween.axis = args ["axis"] as string;
	}

	static void Scale (GameObject target, Kind kind, Vector3 amount, float time)
	{
		iTween tween = Launch (target, kind, time);
		tween.from = target.transform.localScale;
		tween.amount = amount;
	}

	static iTween Launch (GameObject target, Kind kind, float time)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.time = time;
		return tween;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float t = time > 0f ? Mathf.Clamp01 (elapsed / time) : 1f;
		if (kind == Kind.Move) {
			transform.position = t < 1f ? Vector3.Lerp (from, to, t) : to;
			if (hasLookTarget)
				FaceLookTarget ();
		} else if (kind == Kind.Punch) {
			// Decaying oscillation: three swings, back to the original scale at the end
			transform.localScale = from + amount * (Mathf.Sin (t * Mathf.PI * 6f) * (1f - t));
		} else {
			Vector3 shake = new Vector3 (amount.x * Random.Range (-1f, 1f), amount.y * Random.Range (-1f, 1f), amount.z * Random.Range (-1f, 1f));
			transform.localScale = from + shake * (1f - t);
		}
		if (t >= 1f) {
			if (kind != Kind.Move)
				transform.localScale = from;
			Destroy (this);
		}
	}

	// Turns to face the look target, only about the given axis if one is given
	void FaceLookTarget ()
	{
		Vector3 look = Quaternion.LookRotation (lookTarget - transform.position).eulerAngles;
		Vector3 euler = transform.eulerAngles;
		if (axis == "x")
			euler.x = look.x;
		else if (axis == "y")
			euler.y = look.y;
		else if (axis == "z")
			euler.z = look.z;
		else
			euler = look;
		transform.eulerAngles = euler;
	}
}
