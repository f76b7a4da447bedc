using UnityEngine;

/// <summary>
/// Marks an object whose collision kills; removed where that stops.
/// </summary>
public class kolizia_smrt : MonoBehaviour
{
}
