using UnityEngine;

/// <summary>
/// Values set on a zone for the objects that enter it.
/// </summary>
public class hodnota_skript : MonoBehaviour
{
	public float[] hodnoty;
}
