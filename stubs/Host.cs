// Plain stand-in for the Unity engine (not Unity): the host's own calls, which the example and the
// tests make in the engine's place, the messages sent by name and a bare physics step.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>Plays frames: Start for new scripts, FixedUpdate, the physics step, Update.</summary>
		public static void frame(int count = 1)
		{
			for (int i = 0; i < count; i++)
			{
				foreach (MonoBehaviour script in all<MonoBehaviour>().Where(started.Add).ToList()) { send(script, "Start"); }
				if (Time.timeScale > 0)
				{
					send_started("FixedUpdate");
					physics_step();
				}
				send_started("Update");
			}
		}

		/// <summary>Destroys every object and forgets what was started and touching.</summary>
		public static void clear()
		{
			foreach (GameObject o in objects.ToList()) { Object.Destroy(o); }
			started.Clear();
			touching.Clear();
		}

		internal static List<T> all<T>() => objects.Where(o => o.active_in_hierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

		static void send_started(string message)
		{
			foreach (MonoBehaviour script in all<MonoBehaviour>().Where(started.Contains)) { send(script, message); }
		}

		/// <summary>Calls the message by name, also a private one, on a live script of an active object.</summary>
		internal static void send(Component script, string message, params object[] args)
		{
			if (script.destroyed || !script.gameObject.active_in_hierarchy) { return; }
			script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
		}

		/// <summary>
		/// Awake, non-kinematic bodies take their ConstantForce and move; a trigger pair with an awake
		/// body gets OnTriggerEnter on both objects the step it starts to overlap; bodies at rest sleep.
		/// </summary>
		static void physics_step()
		{
			List<Rigidbody> bodies = all<Rigidbody>();
			foreach (Rigidbody rb in bodies.Where(rb => !rb.sleeping && !rb.isKinematic))
			{
				ConstantForce cf = rb.GetComponent<ConstantForce>();
				if (cf != null) { rb.AddForce(cf.force); }
				rb.position += rb.velocity * Time.deltaTime;
			}

			List<Collider> colliders = all<Collider>();
			Bounds[] bounds = colliders.Select(c => c.bounds).ToArray();
			bool[] awake = colliders.Select(c => c.GetComponent<Rigidbody>() is Rigidbody rb && !rb.sleeping).ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					if ((colliders[i].isTrigger || colliders[j].isTrigger) && (awake[i] || awake[j]) && bounds[i].Intersects(bounds[j])) { now.Add((colliders[i], colliders[j])); }
				}
			}
			foreach ((Collider a, Collider b) in now.Where(pair => !touching.Contains(pair)).ToList())
			{
				foreach (MonoBehaviour script in a.gameObject.components.OfType<MonoBehaviour>().ToList()) { send(script, "OnTriggerEnter", b); }
				foreach (MonoBehaviour script in b.gameObject.components.OfType<MonoBehaviour>().ToList()) { send(script, "OnTriggerEnter", a); }
			}
			touching = now;

			foreach (Rigidbody rb in bodies.Where(rb => rb.velocity.magnitude == 0)) { rb.sleeping = true; }
		}
	}
}
