/*
 * Drives a projectile that sticks into whatever it hits. Start caches its rigidbody, a PlaySound
 * and the move_controller_script on ragdoll_panko. Update plays the launch sound once, keeps
 * pushing the projectile along its local negative x axis and removes it beyond 50 units from
 * ragdoll_panko. On a qualifying trigger hit it damages and marks the target, attaches to it and
 * strips its own physics and this script.
 */
using UnityEngine;

public class sip_skript : MonoBehaviour
{
	Rigidbody rb;
	GameObject panko;
	move_controller_script mcs;
	bool zvuk_vystrelenia_zaznel;
	public float sila = 34;
	public bool do_poklaku = true;


	PlaySound ps;
	// Use this for initialization
	void Start()
	{
		rb = GetComponent<Rigidbody>();
		panko = GameObject.Find("ragdoll_panko");
		mcs = panko.GetComponent<move_controller_script>();
		ps = GameObject.Find("head/gramec").GetComponent<PlaySound>();
	}


	void Update()
	{
		if (!gameObject.activeSelf) { return; }

		if (zvuk_vystrelenia_zaznel == false)
		{
			zvuk_vystrelenia_zaznel = true;
			ps.zahraj_shot("arrow01");
		}



		// Extra push stops once speed reaches 15, so the projectile does not keep accelerating.
		if (rb.velocity.magnitude < 15)
		{
			rb.AddRelativeForce(Vector3.right * -100);
		}

		if (Vector3.Distance(panko.transform.position, transform.position) > 50) { Destroy(gameObject); }
	}



	void OnTriggerEnter(Collider other)
	{
		if (!gameObject.activeSelf) { return; }

		if (other.tag == "koncatina" || other.name.IndexOf("zastav_sip") > -1)
			if (other.name.IndexOf("arm") == -1 && other.name.IndexOf("hand") == -1 && other.name.IndexOf("foot") == -1)
			{
				mcs.do_poklaku = do_poklaku;

				if (other.gameObject.GetComponent<napatie_skript>() != null)
				{
					other.gameObject.GetComponent<napatie_skript>().zivot -= sila;
				}



				if (other.transform.Find("krv") != null) { other.transform.Find("krv").gameObject.SetActive(true); }
				if (other.transform.Find("krv01") != null) { other.transform.Find("krv01").gameObject.SetActive(true); }
				if (other.transform.Find("krv_torso") != null)
					if (other.name != "front_leg_upper")
					{ other.transform.Find("krv_torso").gameObject.SetActive(true); }

				// Parenting makes the projectile move with the hit part, and a sort order 1000
				// below the part's draws it behind that part on the same layer.
				transform.parent = other.transform;
				gameObject.GetComponent<Renderer>().sortingLayerName = other.gameObject.GetComponent<Renderer>().sortingLayerName;
				gameObject.GetComponent<Renderer>().sortingOrder = other.gameObject.GetComponent<Renderer>().sortingOrder - 1000;

				if (other.name.IndexOf("zastav_sip") == -1)
				{
					other.GetComponent<Rigidbody>().AddForce(rb.velocity * 100);
					transform.Find("striekacka").gameObject.SetActive(true);



					mcs.odpadni = true;

					mcs.zahraj_blood();
					mcs.zahraj_hurt();
					mcs.zahraj_kost();
					mcs.zahraj_striekanie();



				}
				else
				{

					// A stopper hit only tilts the projectile by a random whole number of degrees
					// from -10 to 9.
					LeanTween.rotateZ(gameObject, _moje.uhol_inspector(gameObject).z + Random.Range(-10, 10), 0);

				}

				// Removing the rigidbody, collider and this script leaves the projectile stuck and
				// inert, so no later trigger or Update runs on it.
				Destroy(gameObject.GetComponent<Rigidbody>());
				Destroy(gameObject.GetComponent<BoxCollider>());

				Destroy(gameObject.GetComponent<sip_skript>());
			}

	}
}
