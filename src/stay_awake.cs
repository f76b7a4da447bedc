/*
 * Wakes this rigidbody whenever it falls asleep, so it keeps simulating.
 */
using UnityEngine;

public class stay_awake : MonoBehaviour
{
	Rigidbody rb;
    void Start()
    {
		rb = GetComponent<Rigidbody>();
    }

	private void FixedUpdate()
	{
		if (rb.IsSleeping())
		{
			rb.WakeUp();
		}
	}
}
