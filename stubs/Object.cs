// Plain stand-in for the Unity engine (not Unity): objects, components and transforms, only the
// members the game's scripts call. Turning is about z only.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		internal virtual void destroy() { destroyed = true; }

		static Object alive(Object o) => o is null || o.destroyed ? null : o;

		public static bool operator ==(Object a, Object b) => ReferenceEquals(alive(a), alive(b));
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => alive(o) is not null;

		/// <summary>
		/// Destroys at once in this stub, whereas Unity delays the destruction until after the
		/// current Update loop.
		/// </summary>
		public static void Destroy(Object o) { if (o) o.destroy(); }
		public static void DestroyObject(Object o) { Destroy(o); }
		/// <summary>
		/// Does nothing in this stub, whereas Unity keeps the object when a new scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) { }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		internal bool active_in_hierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.active_in_hierarchy);

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (active_in_hierarchy) { Host.send(component, "Awake"); }
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Only sets the flag in this stub, whereas Unity also calls OnEnable or OnDisable on the
		/// object's scripts.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>Active objects only; "a/b" is an object a anywhere with a child b.</summary>
		public static GameObject Find(string path)
		{
			string[] parts = path.Split('/', 2);
			foreach (GameObject o in Host.objects)
			{
				if (o.name != parts[0] || !o.active_in_hierarchy) { continue; }
				Transform found = parts.Length == 1 ? o.transform : o.transform.Find(parts[1]);
				if (found != null && found.gameObject.active_in_hierarchy) { return found.gameObject; }
			}
			return null;
		}

		internal override void destroy()
		{
			base.destroy();
			foreach (Transform child in transform.children.ToList()) { child.gameObject.destroy(); }
			foreach (Component component in components.ToList()) { component.destroy(); }
			transform.parent?.children.Remove(transform);
			Host.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		/// <summary>This object first, then its children depth first; inactive ones only when asked.</summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> found = new List<T>();
			collect(transform, includeInactive, found);
			return found.ToArray();
		}

		static void collect<T>(Transform t, bool includeInactive, List<T> found)
		{
			if (!includeInactive && !t.gameObject.activeSelf) { return; }
			found.AddRange(t.gameObject.components.OfType<T>());
			foreach (Transform child in t.children) { collect(child, includeInactive, found); }
		}

		internal override void destroy()
		{
			base.destroy();
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			if (Debug.unityLogger.logEnabled) { System.Console.WriteLine(message); }
		}
	}

	/// <summary>Position, z turn and scale relative to the parent; children follow it.</summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parent_;
		Vector3 local_position;
		float local_angle;
		public Vector3 localScale = Vector3.one;

		Vector3 to_parent(Vector3 p) => local_position + Quaternion.Euler(0, 0, local_angle) * new Vector3(p.x * localScale.x, p.y * localScale.y, p.z);
		Vector3 from_parent(Vector3 p)
		{
			Vector3 q = Quaternion.Euler(0, 0, -local_angle) * (p - local_position);
			return new Vector3(q.x / localScale.x, q.y / localScale.y, q.z);
		}
		Vector3 to_world(Vector3 p) => parent_ == null ? to_parent(p) : parent_.to_world(to_parent(p));
		Vector3 from_world(Vector3 p) => from_parent(parent_ == null ? p : parent_.from_world(p));
		float angle => local_angle + (parent_ == null ? 0 : parent_.angle);

		public Transform parent
		{
			get => parent_;
			set
			{
				Vector3 p = position;
				float a = angle;
				parent_?.children.Remove(this);
				parent_ = value;
				parent_?.children.Add(this);
				position = p;
				rotation = Quaternion.Euler(0, 0, a);
			}
		}

		public Vector3 position
		{
			get => parent_ == null ? local_position : parent_.to_world(local_position);
			set => local_position = parent_ == null ? value : parent_.from_world(value);
		}

		public Quaternion rotation
		{
			get => Quaternion.Euler(0, 0, angle);
			set => local_angle += value.angle - angle;
		}

		public Vector3 localEulerAngles
		{
			get => Quaternion.Euler(0, 0, local_angle).eulerAngles;
			set => local_angle = value.z;
		}

		public Vector3 lossyScale
		{
			get
			{
				Vector3 s = parent_ == null ? Vector3.one : parent_.lossyScale;
				return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
			}
		}

		internal Bounds unit_bounds => new Bounds(position, new Vector3(System.Math.Abs(lossyScale.x), System.Math.Abs(lossyScale.y), 1));

		/// <summary>Children by name, inactive ones too; "a/b" walks down.</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(child => child.name == part);
				if (t == null) { return null; }
			}
			return t;
		}
	}
}
