/*
 * Tests for hits on the ragdoll and for the level's moving parts, run on the stub physics. Each
 * frame a body moves by its velocity times 0.02 s, so a body at speed 10 covers 0.2 a frame. A
 * trigger pair fires OnTriggerEnter on both objects only in the step they start to overlap, and
 * only if one of them has an awake body. The expected frame counts below follow from this. Static
 * state on _game, well_done_skript and move_controller_script is set at the start of the tests
 * that read it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ragdoll_tests : scene_test
{
	/// <summary>
	/// The head's sounds checked for a wound; the arrow test also expects arrow01.
	/// </summary>
	static readonly string[] hit_sounds = { "blood", "hurt", "kost", "striekanie" };

	[Fact]
	public void arrow_flies_into_the_torso_and_sticks()
	{
		GameObject torso = level.ragdoll();
		GameObject sip = level.shot<sip_skript>(5, 0);
		// The arrow starts 5 to the right of the torso; 40 frames are 0.8 s of game time.
		Host.frame(40);

		// The torso's life drops from 100 to 66, and the blood and the arrow's spray show. The
		// arrow draws on the ragdoll layer at the torso's order 10 minus 1000.
		Assert.Equal(66, torso.GetComponent<napatie_skript>().zivot);
		Assert.True(shown(torso, "krv") && shown(sip, "striekacka"));
		Assert.Same(torso.transform, sip.transform.parent);
		Assert.Equal("ragdoll", sip.GetComponent<Renderer>().sortingLayerName);
		Assert.Equal(10 - 1000, sip.GetComponent<Renderer>().sortingOrder);
		move_controller_script mcs = GameObject.Find("ragdoll_panko").GetComponent<move_controller_script>();
		Assert.True(mcs.odpadni && mcs.do_poklaku);
		Assert.All(new[] { "arrow01" }.Concat(hit_sounds), sound => Assert.True(played("head/gramec", sound)));
		// Once stuck, the arrow loses its body, box and script and stays a child of the torso,
		// which is pushed left faster than 10.
		Assert.Null(sip.GetComponent<Rigidbody>());
		Assert.Null(sip.GetComponent<BoxCollider>());
		Assert.Null(sip.GetComponent<sip_skript>());
		Assert.True(torso.GetComponent<Rigidbody>().velocity.x < -10);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void glass_shard_sticks_and_sprays_only_when_asked(bool spusti_krvacanie)
	{
		GameObject torso = level.ragdoll();
		// A part named head sits between the shard and the torso. It has no gramec child, so the
		// stub's Find of head/gramec passes over it to the ragdoll's head.
		GameObject head = level.part("head", null, 2.5f, 0);
		GameObject sklo = level.shot<sklo_sip_skript>(5, 0);
		sklo.GetComponent<sklo_sip_skript>().spusti_krvacanie = spusti_krvacanie;
		// At speed 10 the shard covers 0.2 a frame, so its box meets the head's (2 to 3) around
		// frame 8 and the torso's around frame 20. The head is still expected to be left whole.
		sklo.GetComponent<Rigidbody>().velocity = new Vector3(-10, 0);
		Host.frame(40);

		Assert.Equal(100, head.GetComponent<napatie_skript>().zivot);
		Assert.False(shown(head, "krv"));
		Assert.Equal(66, torso.GetComponent<napatie_skript>().zivot);
		Assert.True(shown(torso, "krv"));
		Assert.Same(torso.transform, sklo.transform.parent);
		Assert.Equal(10 - 1000, sklo.GetComponent<Renderer>().sortingOrder);
		Assert.True(played("head/gramec", "blood") && played("head/gramec", "hurt"));
		// The spray and the kost and striekanie sounds follow spusti_krvacanie; blood and hurt
		// play either way.
		Assert.Equal(spusti_krvacanie, shown(sklo, "striekacka"));
		Assert.Equal(spusti_krvacanie, played("head/gramec", "kost"));
		Assert.Equal(spusti_krvacanie, played("head/gramec", "striekanie"));
	}

	[Fact]
	public void arrow_passes_arms_stops_at_blockers_and_is_removed_far_away()
	{
		GameObject torso = level.ragdoll();
		GameObject arm = level.part("left_arm", null, 3.5f, 0);
		// A solid box with no body, placed between the arm at 3.5 and the torso. The stub still
		// reports the pair, because the arrow's box is a trigger and the arrow's body is awake.
		GameObject zastav = level.make("zastav_sip", null, 2, 0);
		zastav.AddComponent<BoxCollider>();
		zastav.AddComponent<SpriteRenderer>();
		GameObject sip = level.shot<sip_skript>(5, 0);
		// A second arrow far off at 60 is expected to be destroyed, which the stub's == shows as
		// null.
		GameObject daleko = level.shot<sip_skript>(60, 0);
		Host.frame(40);

		Assert.Equal(100, arm.GetComponent<napatie_skript>().zivot);
		Assert.False(shown(arm, "krv"));
		Assert.Same(zastav.transform, sip.transform.parent);
		// The stuck arrow's angle, read in the inspector's -180 to 180 range, stays within 10
		// degrees of level.
		Assert.InRange(_moje.uhol_inspector(sip).z, -10, 10);
		Assert.Equal(100, torso.GetComponent<napatie_skript>().zivot);
		Assert.All(hit_sounds, sound => Assert.False(played("head/gramec", sound)));
		Assert.False(shown(sip, "striekacka"));
		Assert.True(daleko == null);
	}

	static GameObject blast()
	{
		// At scale 4, the blast's sphere gets 4-unit bounds in this stub, reaching from -2 to 2
		// around the origin.
		GameObject tlakovka = level.make("tlakovka");
		tlakovka.transform.localScale = Vector3.one * 4;
		tlakovka.AddComponent<SphereCollider>().isTrigger = true;
		tlakovka.AddComponent<tlakovka_skript>();
		return tlakovka;
	}

	[Fact]
	public void blast_kills_and_pushes_parts_in_range_then_ends()
	{
		// Four parts sit 0.5 from the blast's centre, and only the plain torso among them is
		// expected to be hit. Okraj at 2.4 has a box from 1.9 to 2.9 that still overlaps the
		// blast's bounds, yet it must not be pushed.
		GameObject torso = level.part("torso", null, 0.5f, 0);
		GameObject kinematic = level.part("kinematic", null, -0.5f, 0);
		kinematic.GetComponent<Rigidbody>().isKinematic = true;
		GameObject trigger = level.part("trigger", null, 0, 0.5f);
		trigger.GetComponent<Collider>().isTrigger = true;
		GameObject crepina = level.part("crepina", null, 0, -0.5f);
		GameObject okraj = level.part("okraj", null, 2.4f, 0);
		GameObject tlakovka = blast();
		// The parts are awake in their first step, so each pair with the blast's trigger fires in
		// this one frame.
		Host.frame();

		Assert.Equal(0, torso.GetComponent<napatie_skript>().zivot);
		Assert.Equal(new Vector3(1.5f, 0, 0), torso.GetComponent<Rigidbody>().velocity);
		Assert.Equal(Vector3.zero, okraj.GetComponent<Rigidbody>().velocity);
		foreach (GameObject part in new[] { kinematic, trigger, crepina })
		{
			Assert.Equal(100, part.GetComponent<napatie_skript>().zivot);
			Assert.Equal(Vector3.zero, part.GetComponent<Rigidbody>().velocity);
		}
		// The blast is still there after six frames and gone after twelve.
		Host.frame(5);
		Assert.True(tlakovka != null);
		Host.frame(6);
		Assert.True(tlakovka == null);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void resting_part_sleeps_through_a_blast_unless_kept_awake(bool stay_awake)
	{
		// A body with zero velocity sleeps after a step, so the torso is asleep before the blast.
		// The blast has no body, so the pair then has no awake side and no trigger fires. In the
		// stay_awake case the torso is expected to stay awake and be hit.
		GameObject torso = level.part("torso", null, 0.5f, 0);
		if (stay_awake) { torso.AddComponent<stay_awake>(); }
		Host.frame(3);
		if (!stay_awake) { Assert.True(torso.GetComponent<Rigidbody>().IsSleeping()); }
		blast();
		Host.frame();

		Assert.Equal(stay_awake ? 0 : 100, torso.GetComponent<napatie_skript>().zivot);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void caught_star_flies_to_its_hud_slot_until_the_level_ends(bool facing_right)
	{
		// facing_right, the star count and the end flags are static and set here.
		move_controller_script.facing_right = facing_right;
		well_done_skript.pocet_hviezd = 0;
		_game.well_done_vybehlo = _game.failed_vybehlo = false;
		// The torso moves left at 0.2 a frame and reaches the star's box, -3.5 to -2.5, after
		// about 10 frames.
		level.part("torso", null, 0, 0).GetComponent<Rigidbody>().velocity = new Vector3(-10, 0);
		GameObject star = level.star(-3, 0);
		Host.frame(20);

		Assert.Equal(1, well_done_skript.pocet_hviezd);
		Assert.True(played("Canvas/gramec", "positivewin"));
		// The caught star is launched up and towards the side the ragdoll faces at 5, before
		// star_3 has played.
		Assert.Equal(new Vector3(facing_right ? 5 : -5, 5, 0), star.GetComponent<Rigidbody>().velocity);
		Assert.False(played("Canvas/gramec", "star_3"));
		// After 300 more frames the star has reached the HUD at (0, 20) within 0.75 and shrunk to
		// nothing. Slot h1 is shown and star_3 has played.
		Host.frame(300);
		Assert.True(Vector3.Distance(star.transform.position, GameObject.Find("hviezdicky").transform.position) < 0.75f);
		Assert.Equal(Vector3.zero, star.transform.localScale);
		Assert.True(shown(GameObject.Find("hviezdicky"), "h1"));
		Assert.True(played("Canvas/gramec", "star_3"));

		// With the level already won or failed, a second torso touching a second star neither
		// counts it nor releases it, so the star stays kinematic.
		_game.well_done_vybehlo = facing_right;
		_game.failed_vybehlo = !facing_right;
		level.part("torso", null, 0, 0).GetComponent<Rigidbody>().velocity = new Vector3(-10, 0);
		GameObject late = level.star(-3, 0);
		Host.frame(20);
		Assert.Equal(1, well_done_skript.pocet_hviezd);
		Assert.True(late.GetComponent<Rigidbody>().isKinematic);
	}

	static GameObject zone(float x, float hodnota)
	{
		// A trigger zone holding one value for the cylinder.
		GameObject zone = level.make("rychlost_valec", null, x, 0);
		zone.AddComponent<BoxCollider>().isTrigger = true;
		zone.AddComponent<hodnota_skript>().hodnoty = new[] { hodnota };
		return zone;
	}

	[Fact]
	public void cylinder_motor_follows_speed_and_zones_set_its_spin()
	{
		GameObject valec = level.make("valec");
		// The cylinder rolls right at 5, which is 0.1 a frame. Its unit box meets the zone at 2
		// from about frame 10 and the zone at 5 from about frame 40.
		valec.AddComponent<Rigidbody>().velocity = new Vector3(5, 0);
		valec.AddComponent<SphereCollider>();
		valec.AddComponent<ConstantForce>();
		valec.AddComponent<kolizia_smrt>();
		level.sounds(valec.transform, "motor01");
		valec.AddComponent<valec_skript>();
		zone(2, 3);
		zone(5, 0);
		Host.frame(20);

		// At speed 5 the motor's pitch is expected to be 1.25, and the first zone's value 3
		// becomes the z torque.
		Assert.Equal(1.25f, valec.transform.Find("gramec/motor01").GetComponent<AudioSource>().pitch);
		Assert.Equal(new Vector3(0, 0, 3), valec.GetComponent<ConstantForce>().torque);
		Assert.NotEqual(0, valec.GetComponent<Rigidbody>().maxAngularVelocity);
		Assert.NotNull(valec.GetComponent<kolizia_smrt>());
		// By frame 45 the cylinder is inside the zone of value 0. That zone stops the spin, sets
		// maxAngularVelocity to 0 and removes kolizia_smrt.
		Host.frame(25);
		Assert.Equal(Vector3.zero, valec.GetComponent<ConstantForce>().torque);
		Assert.Equal(0, valec.GetComponent<Rigidbody>().maxAngularVelocity);
		Assert.Null(valec.GetComponent<kolizia_smrt>());
	}

	[Theory]
	[InlineData(0.5f)]
	[InlineData(0f)]
	public void timers_reverse_force_and_motor_each_period(float perioda)
	{
		GameObject timer = level.make("timer");
		ConstantForce cf = timer.AddComponent<ConstantForce>();
		cf.force = Vector3.right;
		HingeJoint hj = timer.AddComponent<HingeJoint>();
		hj.motor = new JointMotor { targetVelocity = 1 };
		timer.AddComponent<timer_linear_skript>().perioda = perioda;
		timer.AddComponent<timer_radial_skript>().perioda = perioda;

		// At 0.5 s the period is 25 frames. The checks fall after 20, 30, 45 and 60 frames in all,
		// so the direction flips between the first two checks and between the last two. A period
		// of 0 never flips.
		foreach ((int frames, int smer) in new[] { (20, 1), (10, -1), (15, -1), (15, 1) })
		{
			Host.frame(frames);
			int expected = perioda == 0 ? 1 : smer;
			Assert.Equal(expected, cf.force.x);
			Assert.Equal(expected, hj.motor.targetVelocity);
		}
	}
}
