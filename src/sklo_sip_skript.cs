/*
 * Handles a projectile that embeds in a limb or stopper on trigger contact, with no launch sound
 * or self-propulsion. It only removes itself once it is over 50 units from ragdoll_panko. A
 * qualifying hit damages the part through napatie_skript, shows its blood children, reparents the
 * projectile under it and removes the projectile's physics and this script.
 */
using UnityEngine;

public class sklo_sip_skript : MonoBehaviour
{
	Rigidbody rb;
	GameObject panko;
	move_controller_script mcs;
	bool zvuk_vystrelenia_zaznel;
	public float sila = 34;
	public bool do_poklaku = true;
	public bool spusti_krvacanie = true;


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

		if (Vector3.Distance(panko.transform.position, transform.position) > 50) { Destroy(gameObject); }
	}



	void OnTriggerEnter(Collider other)
	{
		if (!gameObject.activeSelf) { return; }

		// Unlike sip_skript, names containing head are also skipped, so head hits pass through.
		if (other.tag == "koncatina" || other.name.IndexOf("zastav_sip") > -1)
			if (other.name.IndexOf("arm") == -1 && other.name.IndexOf("hand") == -1 && other.name.IndexOf("foot") == -1 && other.name.IndexOf("head") == -1)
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

				transform.parent = other.transform;
				gameObject.GetComponent<Renderer>().sortingLayerName = other.gameObject.GetComponent<Renderer>().sortingLayerName;
				gameObject.GetComponent<Renderer>().sortingOrder = other.gameObject.GetComponent<Renderer>().sortingOrder - 1000;

				if (other.name.IndexOf("zastav_sip") == -1)
				{
					other.GetComponent<Rigidbody>().AddForce(rb.velocity * 100);


					// Blood and hurt sounds always play; the striekacka child, zahraj_kost and
					// zahraj_striekanie run only when spusti_krvacanie is set.
					mcs.zahraj_blood();
					mcs.zahraj_hurt();

					if (spusti_krvacanie)
					{

						transform.Find("striekacka").gameObject.SetActive(true);

						mcs.zahraj_kost();
						mcs.zahraj_striekanie();

					}



				}
				else
				{

					LeanTween.rotateZ(gameObject, _moje.uhol_inspector(gameObject).z + Random.Range(-10, 10), 0);

				}

				// Physics is stripped while the parent link stays, so the projectile rides along
				// with the hit part.
				Destroy(gameObject.GetComponent<Rigidbody>());
				Destroy(gameObject.GetComponent<BoxCollider>());

				Destroy(gameObject.GetComponent<sklo_sip_skript>());
			}

	}
}
