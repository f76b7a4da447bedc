/*
 * Spins a body whose torque is set by trigger zones. When it has a gramec/motor01 child, the motor
 * sound's pitch rises with speed.
 */
using UnityEngine;

public class valec_skript : MonoBehaviour
{
	PlaySound ps;

	Rigidbody rb;

	AudioSource audi;



	void Start()
	{

		if (transform.Find("gramec/motor01") != null)
		{

			ps = transform.Find("gramec").GetComponent<PlaySound>();
			rb = GetComponent<Rigidbody>();
			audi = ps.transform.Find("motor01").GetComponent<AudioSource>();

		}
	}

	void Update()
	{
		if (audi != null)
		{
			// Speeds from 0 to 10 map to pitch 1 to 1.5, clamped at both ends: speed 5 gives 1.25.
			var normalized_velocity = Mathf.InverseLerp(0f, 10f, rb.velocity.magnitude);
			audi.pitch = Mathf.Lerp(1, 1.5f, normalized_velocity);
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.name.IndexOf("rychlost_valec") > -1)
		{
			GetComponent<ConstantForce>().torque = Vector3.forward * other.GetComponent<hodnota_skript>().hodnoty[0];
			// A zero value also caps spin at zero and removes kolizia_smrt.
			if (other.GetComponent<hodnota_skript>().hodnoty[0] == 0) { GetComponent<Rigidbody>().maxAngularVelocity = 0;

				if (GetComponent<kolizia_smrt>() != null) { Destroy(GetComponent<kolizia_smrt>()); }

			}
		}
	}


}
