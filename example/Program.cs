using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// One small level: the on-screen log, the ragdoll, an arrow shot at its torso and a star in the
// torso's way once the arrow pushes it. Plays six seconds of frames, then logs what the game computed.
level.make("logicko", level.make("Canvas_singleton").transform).AddComponent<Text>();
singleton logicko = level.make("singleton").AddComponent<singleton>();
GameObject torso = level.ragdoll();
GameObject sip = level.shot<sip_skript>(5, 0);
level.star(-6, 0);

Host.frame();
logicko.switch_logicko();
Host.frame(300);

singleton.log("torso life: " + torso.GetComponent<napatie_skript>().zivot);
singleton.log("arrow stuck in: " + sip.transform.parent.name);
singleton.log("sounds played: " + string.Join(", ", new[] { "head/gramec", "Canvas/gramec" }
	.SelectMany(gramec => GameObject.Find(gramec).transform.GetComponentsInChildren<AudioSource>()).Where(zvuk => zvuk.isPlaying).Select(zvuk => zvuk.name)));
singleton.log("HUD star h1 shown: " + GameObject.Find("hviezdicky").transform.Find("h1").gameObject.activeSelf);
System.Console.Write(singleton.logicko.text);
