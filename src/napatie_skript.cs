using UnityEngine;

/// <summary>
/// A body part's life.
/// </summary>
public class napatie_skript : MonoBehaviour
{
	public float zivot;
}
