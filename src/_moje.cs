using UnityEngine;

/// <summary>
/// Helpers shared by the game's scripts.
/// </summary>
public class _moje
{
	/// <summary>
	/// The object's local Euler angles as the inspector shows them, each in -180..180.
	/// </summary>
	public static Vector3 uhol_inspector(GameObject objekt)
	{
		Vector3 uhol = objekt.transform.localEulerAngles;
		return new Vector3(inspector(uhol.x), inspector(uhol.y), inspector(uhol.z));
	}

	static float inspector(float uhol)
	{
		return uhol > 180 ? uhol - 360 : uhol;
	}

	/// <summary>
	/// A random int with both bounds included.
	/// </summary>
	public static int random_range(int od, int po)
	{
		return Random.Range(od, po + 1);
	}
}
