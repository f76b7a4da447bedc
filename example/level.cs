using UnityEngine;

/// <summary>
/// The engine's part: builds in code the objects that a scene holds and the game's scripts look up.
/// </summary>
public static class level
{
	public static GameObject make(string name, Transform parent = null, float x = 0, float y = 0, bool active = true)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.position = new Vector3(x, y);
		o.SetActive(active);
		return o;
	}

	/// <summary>A sound player named gramec with an AudioSource child for each sound.</summary>
	public static PlaySound sounds(Transform parent, params string[] names)
	{
		GameObject gramec = make("gramec", parent);
		foreach (string name in names) { make(name, gramec.transform).AddComponent<AudioSource>(); }
		return gramec.AddComponent<PlaySound>();
	}

	/// <summary>The ragdoll with its head's sounds and a torso at the origin; returns the torso.</summary>
	public static GameObject ragdoll()
	{
		GameObject panko = make("ragdoll_panko");
		panko.AddComponent<move_controller_script>();
		sounds(make("head", panko.transform).transform, "arrow01", "blood", "hurt", "kost", "striekanie");
		return part("torso", panko.transform, 0, 0);
	}

	/// <summary>A body part with a life of 100, a body, a box, a sprite and hidden blood.</summary>
	public static GameObject part(string name, Transform parent, float x, float y)
	{
		GameObject part = make(name, parent, x, y);
		part.tag = "koncatina";
		part.AddComponent<napatie_skript>().zivot = 100;
		part.AddComponent<Rigidbody>();
		part.AddComponent<BoxCollider>();
		SpriteRenderer sr = part.AddComponent<SpriteRenderer>();
		sr.sortingLayerName = "ragdoll";
		sr.sortingOrder = 10;
		make("krv", part.transform, x, y, false);
		return part;
	}

	/// <summary>An arrow or a glass shard: a trigger box, a sprite and a hidden spray.</summary>
	public static GameObject shot<T>(float x, float y) where T : MonoBehaviour, new()
	{
		GameObject shot = make("sip", null, x, y);
		shot.AddComponent<Rigidbody>();
		shot.AddComponent<BoxCollider>().isTrigger = true;
		shot.AddComponent<SpriteRenderer>();
		make("striekacka", shot.transform, x, y, false);
		shot.AddComponent<T>();
		return shot;
	}

	/// <summary>A hovering star, its three hidden HUD slots and the HUD's sounds.</summary>
	public static GameObject star(float x, float y)
	{
		GameObject hud = make("hviezdicky", null, 0, 20);
		foreach (string slot in new[] { "h1", "h2", "h3" }) { make("particles", make(slot, hud.transform, 0, 20, false).transform, 0, 20); }
		sounds(make("Canvas").transform, "positivewin", "star_3");
		GameObject star = make("star", null, x, y);
		star.AddComponent<Rigidbody>().isKinematic = true;
		star.AddComponent<BoxCollider>().isTrigger = true;
		make("hovering_star", star.transform, x, y).AddComponent<Animation>();
		star.AddComponent<star_skript>();
		return star;
	}
}
