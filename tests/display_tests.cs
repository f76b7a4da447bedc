/*
 * Tests for the game's display scripts. Each test builds its objects with the level helpers, plays
 * frames through Host.frame, and checks the state the scripts leave on the stub components. Some
 * scripts keep static state, so the tests that depend on it set it first: the log's switch and
 * line count, Application.absoluteURL, _menu.typ and the logger flag. Console output is captured
 * by swapping Console.Out, because the stub's print writes there only while logging is enabled.
 */
using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class display_tests : scene_test
{
	[Fact]
	public void log_keeps_the_last_ten_lines_while_switched_on()
	{
		// The switch and line count are static, so they are reset here. Logging is switched on so
		// the test can see it turned off when the singleton is added.
		singleton.logicko_zapnute = false;
		singleton.pocet_riadkov = 0;
		Debug.unityLogger.logEnabled = true;
		Text text = level.make("logicko", level.make("Canvas_singleton").transform).AddComponent<Text>();
		singleton first = level.make("singleton").AddComponent<singleton>();
		GameObject second = level.make("singleton");
		second.AddComponent<singleton>();

		// These checks run before any frame, so the second singleton's object was already
		// destroyed during AddComponent, which sends Awake. The stub's == reports a destroyed
		// object as null. The sleep timeout and logger flag checked below are also set by then.
		Assert.True(first != null && second == null);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.False(Debug.unityLogger.logEnabled);
		Host.frame();
		// A line logged while the log is switched off is dropped, and the log's text object stays
		// hidden.
		singleton.log("skryte");
		Assert.Equal(string.Empty, text.text);
		Assert.False(text.gameObject.activeSelf);

		first.switch_logicko();
		Assert.True(text.gameObject.activeSelf);
		// Switching on logs its own state line first.
		Assert.Equal("logicko_zapnute: True\n", text.text);
		for (int i = 1; i <= 12; i++) { singleton.log("riadok " + i); }
		// Of the switch line and the twelve lines, only the last ten remain. Enumerable.Range(3,
		// 10) gives riadok 3 to riadok 12, each ending in a newline.
		Assert.Equal(string.Concat(Enumerable.Range(3, 10).Select(i => "riadok " + i + "\n")), text.text);
		first.switch_logicko();
		Assert.False(text.gameObject.activeSelf);
	}

	/// <summary>
	/// The cases: a page on a site outside the list is locked. A page whose address contains the
	/// listed domain is not locked, and neither is a file address. With no domains listed, even
	/// that address is locked.
	/// </summary>
	[Theory]
	[InlineData("https://inde.example/hra", true, "hry.sk")]
	[InlineData("https://www.hry.sk/hra", false, "hry.sk")]
	[InlineData("file:///hra/index.html", false, "hry.sk")]
	[InlineData("https://www.hry.sk/hra", true)]
	public void site_lock_stops_the_game_away_from_its_sites(string url, bool locked, params string[] domains)
	{
		Application.absoluteURL = url;
		GameObject hra = level.make("hra");
		GameObject site_lock = level.make("site_lock", hra.transform);
		TextMeshProUGUI url_text = level.make("url_text", site_lock.transform).AddComponent<TextMeshProUGUI>();
		hra.AddComponent<site_lock_skript>().domainMustContain = domains;
		// A moving body shows whether the game was paused. Host.frame skips the physics step while
		// timeScale is 0, so a locked game leaves the body at x 0; otherwise each frame moves it
		// by 0.02.
		Rigidbody body = level.make("teleso").AddComponent<Rigidbody>();
		body.velocity = Vector3.right;
		Host.frame(2);

		Assert.Equal(locked, site_lock.activeSelf);
		// An unlocked game writes nothing to the URL text, which stays null.
		Assert.Equal(locked ? "url: " + url : null, url_text.text);
		Assert.Equal(locked ? 0 : 1, Time.timeScale);
		Assert.Equal(locked, body.position.x == 0);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(30)]
	public void nine_slice_places_its_pieces_on_the_parent(float uhol)
	{
		level.make("bordel");
		GameObject stred = level.make("stred");
		// The middle piece is 4 by 2 and turned by uhol. The eight hidden pieces start at its
		// centre, and nosliced is a child whose own colour and angle are checked below.
		stred.transform.localScale = new Vector3(4, 2, 1);
		stred.transform.rotation = Quaternion.Euler(0, 0, uhol);
		SpriteRenderer sr = stred.AddComponent<SpriteRenderer>();
		sr.sortingLayerName = "ui";
		sr.sortingOrder = 3;
		sr.color = new Color(1, 0, 0);
		Transform[] kusy = Enumerable.Range(1, 8).Select(i => level.make("kus" + i, stred.transform, 0, 0, false).transform).ToArray();
		foreach (Transform kus in kusy) { kus.gameObject.AddComponent<SpriteRenderer>(); }
		GameObject nosliced = level.make("nosliced", stred.transform);
		nosliced.AddComponent<SpriteRenderer>().color = new Color(0, 0, 1);
		nosliced.transform.localEulerAngles = new Vector3(0, 0, 10);
		stred.AddComponent<sliced_skript>();
		Host.frame();

		// Expected places in stred's frame before turning: corners at half its size, (±2, ±1), and
		// edges at the middle of each side. Indices 0 to 7 run along the top row, the middle row
		// without the centre, then the bottom row.
		Vector3[] miesta = { new Vector3(-2, 1), new Vector3(0, 1), new Vector3(2, 1), new Vector3(-2, 0), new Vector3(2, 0), new Vector3(-2, -1), new Vector3(0, -1), new Vector3(2, -1) };
		for (int i = 0; i < 8; i++)
		{
			bool hrana = i == 1 || i == 3 || i == 4 || i == 6;
			Vector3 miesto = Quaternion.Euler(0, 0, uhol) * miesta[i];
			Assert.True(kusy[i].gameObject.activeSelf);
			Assert.True(Vector3.Distance(miesto, kusy[i].position) < 0.001f);
			Assert.Equal(uhol, kusy[i].rotation.eulerAngles.z, 3);
			SpriteRenderer kus = kusy[i].GetComponent<SpriteRenderer>();
			// Edges (indices 1, 3, 4 and 6) draw at the middle's order plus 5 and corners at plus
			// 10, here 8 and 13. All of them use its layer and its colour.
			Assert.Equal(("ui", hrana ? 8 : 13, sr.color), (kus.sortingLayerName, kus.sortingOrder, kus.color));
			// Local scales under the 4 by 2 parent: corners at 0.25 by 0.5 come to one world unit
			// each. Top and bottom edges at 1 by 0.5 span the full 4-unit width, and side edges at
			// 0.25 by 1 span the 2-unit height.
			Vector3 mierka = i == 1 || i == 6 ? new Vector3(1, 0.5f, 0) : i == 3 || i == 4 ? new Vector3(0.25f, 1, 0) : new Vector3(0.25f, 0.5f, 0);
			Assert.Equal(mierka, kusy[i].localScale);
		}
		// The middle keeps its own turn, and nosliced keeps its colour and its 10 degrees.
		Assert.Equal(uhol, stred.transform.localEulerAngles.z, 3);
		Assert.Equal(new Color(0, 0, 1), nosliced.GetComponent<SpriteRenderer>().color);
		Assert.Equal(10, nosliced.transform.localEulerAngles.z, 3);
	}

	[Fact]
	public void random_sprite_picks_each_one_and_complains_of_none()
	{
		Sprite[] obrazky = { new Sprite(), new Sprite(), new Sprite() };
		// With 60 picks among three sprites, the chance that one is never picked is about 3 ×
		// (2/3)^60, roughly 8e-11, so the check below practically never fails by chance.
		SpriteRenderer[] vybrane = Enumerable.Range(0, 60).Select(i => level.make("obrazok").AddComponent<SpriteRenderer>()).ToArray();
		foreach (SpriteRenderer sr in vybrane) { sr.gameObject.AddComponent<sprite_nahoda>().obrazky = obrazky; }
		SpriteRenderer prazdny = level.make("prazdny").AddComponent<SpriteRenderer>();
		Sprite povodny = prazdny.sprite = new Sprite();
		prazdny.gameObject.AddComponent<sprite_nahoda>().obrazky = new Sprite[0];
		// The stub's print writes to the console only while logging is enabled. So logging is
		// enabled here, and Console.Out is swapped for a StringWriter during the frame, then
		// restored.
		Debug.unityLogger.logEnabled = true;
		TextWriter console = Console.Out;
		StringWriter vypis = new StringWriter();
		Console.SetOut(vypis);
		Host.frame();
		Console.SetOut(console);

		// The distinct sprites, ordered by their index in obrazky, equal obrazky only if every one
		// of the three was picked.
		Assert.Equal(obrazky, vybrane.Select(sr => sr.sprite).Distinct().OrderBy(sprite => Array.IndexOf(obrazky, sprite)));
		// An empty list leaves the sprite that was already set and prints the complaint instead.
		Assert.Same(povodny, prazdny.sprite);
		Assert.Contains("nemas priradene ziadne obrazky", vypis.ToString());
	}

	/// <summary>
	/// Builds a part whose own renderer and each named child's renderer start at the given sorting
	/// order, then adds typ_skript with the sprites.
	/// </summary>
	static typ_skript skin(string name, int order, Sprite[] obr, params string[] children)
	{
		GameObject part = level.make(name);
		part.AddComponent<SpriteRenderer>().sortingOrder = order;
		foreach (string child in children) { level.make(child, part.transform).AddComponent<SpriteRenderer>().sortingOrder = order; }
		typ_skript typ = part.AddComponent<typ_skript>();
		typ.obr = obr;
		return typ;
	}

	[Theory]
	[InlineData(2)]
	[InlineData(1)]
	public void skin_type_sets_sprite_draw_order_and_eye(int typ)
	{
		// _menu.typ is static and picks the skin. Type 2 is expected to raise the draw orders;
		// type 1 leaves them as they are.
		_menu.typ = typ;
		Sprite[] obr = Enumerable.Range(0, 6).Select(i => new Sprite()).ToArray();
		typ_skript torso = skin("torso", 10, obr, "arm", "neck", "front_leg");
		typ_skript head = skin("head", 20, obr, Enumerable.Range(1, 6).Select(i => "head_oko0" + i).ToArray());
		Host.frame();
		// Called after one frame, so Start has run on both scripts.
		torso.nastav_typ();
		head.nastav_typ();

		bool raised = typ == 2;
		Assert.Same(obr[typ - 1], torso.GetComponent<SpriteRenderer>().sprite);
		int[] orders = torso.GetComponentsInChildren<SpriteRenderer>().Select(sr => sr.sortingOrder).ToArray();
		// Renderers come in the stub's order: the torso first, then arm, neck and front_leg. With
		// type 2 the torso goes to 461 and the arm to 462, while neck and front_leg keep 10.
		Assert.Equal(raised ? new[] { 461, 462, 10, 10 } : new[] { 10, 10, 10, 10 }, orders);
		int head_order = head.GetComponent<SpriteRenderer>().sortingOrder;
		Assert.Equal(raised ? 481 : 20, head_order);
		// Only the eye numbered like the type is shown, and it draws two above the head: 483 for
		// type 2, 22 for type 1.
		for (int i = 1; i <= 6; i++) { Assert.Equal(i == typ, shown(head.gameObject, "head_oko0" + i)); }
		Assert.Equal(head_order + 2, head.transform.Find("head_oko0" + typ).GetComponent<SpriteRenderer>().sortingOrder);
	}
}
