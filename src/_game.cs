using UnityEngine;

/// <summary>
/// The level's state: set once the level is won or failed.
/// </summary>
public class _game : MonoBehaviour
{
	public static bool well_done_vybehlo;
	public static bool failed_vybehlo;
}
