using UnityEngine;

/// <summary>
/// Plays the game's sounds; each one is an AudioSource on a child object named after it.
/// </summary>
public class PlaySound : MonoBehaviour
{
	public void zahraj_shot(string nazov)
	{
		transform.Find(nazov).GetComponent<AudioSource>().Play();
	}
}
