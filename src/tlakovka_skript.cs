using UnityEngine;

/// <summary>
/// Short blast wave that pushes and kills body parts inside its sphere, then removes itself after
/// "trvanie" seconds.
/// </summary>
public class tlakovka_skript : MonoBehaviour
{
	public float sila = 50;
	[Tooltip("trvanie tlakovej vlny v sekundach")]
	public float trvanie = 0.2f;

	void Update()
	{

		trvanie -= Time.deltaTime;
		if (trvanie <= 0) { Destroy(transform.gameObject); }

	}

	void OnTriggerEnter(Collider other)
	{
		if (other.transform.GetComponent<Rigidbody>() == null || other.transform.GetComponent<Rigidbody>().isKinematic) { return; }

		Vector2 position = new Vector2(transform.position.x, transform.position.y);        // position of this object
		float range = transform.GetComponent<SphereCollider>().bounds.size.x / 2;
		Rigidbody other_rb = other.transform.GetComponent<Rigidbody>();             // object to push

		Vector2 dir = ((Vector2)other_rb.position - position).normalized; // get direction of push, normalize it

		float dist = Vector2.Distance(position, other_rb.position);       // get distance

		// The push drops from full at the center to zero at the edge. Example: range 2, distance
		// 0.5, sila 50 gives 0.75 × 50 = 37.5.
		float linearDist = Mathf.Max(0, (range - dist) / range);            // force falls off linearly towards the edge of the push radius, none beyond it
		linearDist *= sila;

		Vector2 force = dir * linearDist;



		if (other.name.IndexOf("predmet_na_ktory_neposobi_tlakovka") > -1 || other.name.IndexOf("crepina") > -1)
		{
			print("tlakovka nereaguje"); return;
		}
		else
		{
			if (other.isTrigger) { return; }

			// tu si moze modfikovat akykolvek aditivium co si chce
			if (other.tag == "koncatina")
				if (other.GetComponent<napatie_skript>() != null)
				{
					// Any body part caught in the blast loses all its zivot.
					other.GetComponent<napatie_skript>().zivot = 0;
				}

			// Sets the velocity instead of adding to it, divided by 25, so 37.5 becomes 1.5.
			other_rb.velocity = force / 25;
		}
	}
}
