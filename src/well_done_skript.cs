using UnityEngine;

/// <summary>
/// The level's end screen; counts the stars caught in this level.
/// </summary>
public class well_done_skript : MonoBehaviour
{
	public static int pocet_hviezd;
}
