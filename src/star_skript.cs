/*
 * Makes a collectible star that, when first touched by a koncatina object, bounces away, then
 * flies to its slot in the star display and lights that slot. OnTriggerEnter counts it in
 * well_done_skript.pocet_hviezd and remembers its number. FixedUpdate waits for it to settle,
 * strips its physics through hviezda_objekt_odid and moves it toward the matching target;
 * ukaz_hviezdu_canvas finishes once it has shrunk away.
 */
using UnityEngine;

public class star_skript : MonoBehaviour
{
	bool hviezda_chytena;
	Rigidbody rb;
	Transform target;
	Transform target1;
	Transform target2;
	Transform target3;
	bool nasledovanie;
	bool animacia_ukoncena;
	int cislo_hviezdy;

	PlaySound ps;

    float cas;

	void Start()
	{
		rb = GetComponent<Rigidbody>();

		target1 = GameObject.Find("hviezdicky").transform.Find("h1/particles");
		target2 = GameObject.Find("hviezdicky").transform.Find("h2/particles");
		target3 = GameObject.Find("hviezdicky").transform.Find("h3/particles");

		ps = GameObject.Find("Canvas/gramec").GetComponent<PlaySound>();

    }

	void FixedUpdate()
	{
        if (hviezda_chytena) { cas += Time.deltaTime; }

        // Once hviezda_objekt_odid has destroyed the rigidbody, rb compares equal to null, so the
        // settle check stops repeating.
        if (hviezda_chytena && rb!=null)
        { if (rb.velocity.magnitude < 0.2f || (cas > 4f)) { hviezda_objekt_odid(); } }

        if (nasledovanie && !animacia_ukoncena)
		{


			if (cislo_hviezdy == 1) { target = target1; }
			if (cislo_hviezdy == 2) { target = target2; }
			// Star numbers above 3 reuse the third slot.
			if (cislo_hviezdy >= 3) { target = target3; }

			// Each step closes a fraction of the remaining gap, 16 percent at a 0.02 s physics
			// step, so the star slows as it nears the target.
			transform.position = Vector3.Lerp(transform.position,target.position,Time.deltaTime*8);

			
				if (Vector2.Distance(transform.position, target.position) < 0.75f)
				{
				animacia_ukoncena = true;

				LeanTween.scale(gameObject,Vector3.zero,0.25f).setOnComplete(() => {
					ukaz_hviezdu_canvas();

				}
				);

				}



		}

	}

	void OnTriggerEnter(Collider other)
	{

		// Stars touched after the level has ended are not counted.
		if (_game.well_done_vybehlo || _game.failed_vybehlo) {return;}

		if (other.tag == "koncatina")
		if (!hviezda_chytena)
		{
			hviezda_chytena = true;

			well_done_skript.pocet_hviezd++;
			cislo_hviezdy = well_done_skript.pocet_hviezd;

			GetComponent<Rigidbody>().isKinematic = false;
			GetComponent<Collider>().isTrigger = false;
			transform.Find("hovering_star").GetComponent<Animation>().wrapMode = WrapMode.Once;

				if (move_controller_script.facing_right)
				{
					rb.velocity = new Vector3(5, 5, 0);
				}
				else
				{
					rb.velocity = new Vector3(-5, 5, 0);

				}

			ps.zahraj_shot("positivewin");
		}

	}

	


	void hviezda_objekt_odid()
	{
		Destroy(GetComponent<Rigidbody>());

		Destroy(GetComponent<Collider>());

		LeanTween.scale(gameObject, Vector3.one * 0.7f, 0);
		nasledovanie = true;
	}

	void ukaz_hviezdu_canvas()
    {

		print("well_done_skript.pocet_hviezd: " + well_done_skript.pocet_hviezd);
		if (cislo_hviezdy == 1) { target1.parent.gameObject.SetActive(true); }
		if (cislo_hviezdy == 2) { target2.parent.gameObject.SetActive(true); }
		if (cislo_hviezdy >= 3) { target3.parent.gameObject.SetActive(true); }


		ps.zahraj_shot("star_3");


	}
}
