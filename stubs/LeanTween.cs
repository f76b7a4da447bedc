// Small replacement for the LeanTween tween library (not LeanTween): linear tweens of a local z angle
// or a local scale, driven each frame by a script on a hidden object of its own.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LTDescr
{
	internal GameObject target;
	internal Vector3 from, to;
	internal Action<Vector3> set;
	internal float time, elapsed;
	Action on_complete;

	public LTDescr setOnComplete(Action action)
	{
		on_complete = action;
		return this;
	}

	/// <summary>Moves one frame further; true once the target is reached and the action called.</summary>
	internal bool step()
	{
		elapsed += Time.deltaTime;
		float t = time <= 0 ? 1 : elapsed / time;
		set(Vector3.Lerp(from, to, t));
		if (t < 1) { return false; }
		on_complete?.Invoke();
		return true;
	}
}

public static class LeanTween
{
	static readonly List<LTDescr> tweens = new List<LTDescr>();
	static tween_driver driver;

	public static LTDescr rotateZ(GameObject target, float to, float time) =>
		add(new LTDescr { target = target, from = target.transform.localEulerAngles, to = new Vector3(0, 0, to), time = time, set = v => target.transform.localEulerAngles = v });

	public static LTDescr scale(GameObject target, Vector3 to, float time) =>
		add(new LTDescr { target = target, from = target.transform.localScale, to = to, time = time, set = v => target.transform.localScale = v });

	static LTDescr add(LTDescr tween)
	{
		if (driver == null)
		{
			tweens.Clear();
			driver = new GameObject("~LeanTween").AddComponent<tween_driver>();
		}
		tweens.Add(tween);
		return tween;
	}

	class tween_driver : MonoBehaviour
	{
		void Update()
		{
			foreach (LTDescr tween in tweens.ToArray())
			{
				if (tween.target == null || tween.step()) { tweens.Remove(tween); }
			}
		}
	}
}
