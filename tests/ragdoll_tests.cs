using System.Linq;
using UnityEngine;
using Xunit;

public class ragdoll_tests : scene_test
{
	static readonly string[] hit_sounds = { "blood", "hurt", "kost", "striekanie" };

	[Fact]
	public void arrow_flies_into_the_torso_and_sticks()
	{
		GameObject torso = level.ragdoll();
		GameObject sip = level.shot<sip_skript>(5, 0);
		Host.frame(40);

		Assert.Equal(66, torso.GetComponent<napatie_skript>().zivot);
		Assert.True(shown(torso, "krv") && shown(sip, "striekacka"));
		Assert.Same(torso.transform, sip.transform.parent);
		Assert.Equal("ragdoll", sip.GetComponent<Renderer>().sortingLayerName);
		Assert.Equal(10 - 1000, sip.GetComponent<Renderer>().sortingOrder);
		move_controller_script mcs = GameObject.Find("ragdoll_panko").GetComponent<move_controller_script>();
		Assert.True(mcs.odpadni && mcs.do_poklaku);
		Assert.All(new[] { "arrow01" }.Concat(hit_sounds), sound => Assert.True(played("head/gramec", sound)));
		Assert.Null(sip.GetComponent<Rigidbody>());
		Assert.Null(sip.GetComponent<BoxCollider>());
		Assert.Null(sip.GetComponent<sip_skript>());
		Assert.True(torso.GetComponent<Rigidbody>().velocity.x < -10);
	}
}
