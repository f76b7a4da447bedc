using UnityEngine;

/// <summary>
/// The menu; holds the skin type picked there, 1 to 6.
/// </summary>
public class _menu : MonoBehaviour
{
	public static int typ = 1;
}
