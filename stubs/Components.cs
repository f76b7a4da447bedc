// Plain stand-in for the Unity engine (not Unity), with UnityEngine.UI and TextMeshPro: the
// components and settings the game's scripts use. Nothing is drawn or heard.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		Vector3 velocity_;
		internal bool sleeping;
		public bool isKinematic;
		public float maxAngularVelocity = 7;

		/// <summary>A new velocity wakes the body.</summary>
		public Vector3 velocity { get => velocity_; set { velocity_ = value; sleeping = false; } }
		public Vector3 position { get => transform.position; set => transform.position = value; }

		/// <summary>Mass 1: the velocity changes by the force times one step of 0.02 s.</summary>
		public void AddForce(Vector3 force) { velocity += force * 0.02f; }
		public void AddRelativeForce(Vector3 force) { AddForce(transform.rotation * force); }
		public bool IsSleeping() => sleeping;
		public void WakeUp() { sleeping = false; }
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public virtual Bounds bounds => transform.unit_bounds;
	}

	public class BoxCollider : Collider { }

	public class SphereCollider : Collider
	{
		/// <summary>Radius 0.5 times the larger scale.</summary>
		public override Bounds bounds
		{
			get
			{
				Bounds unit = transform.unit_bounds;
				return new Bounds(unit.center, Vector3.one * Math.Max(unit.size.x, unit.size.y));
			}
		}
	}

	public class Renderer : Component
	{
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color;
		/// <summary>A one-unit sprite times the world scale.</summary>
		public Bounds bounds => transform.unit_bounds;
	}

	public enum WrapMode { Default, Once }

	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
	}

	public class ConstantForce : Behaviour
	{
		public Vector3 force, torque;
	}

	public struct JointMotor
	{
		public float targetVelocity;
	}

	public class HingeJoint : Component
	{
		public JointMotor motor;
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
	}

	/// <summary>One frame is 0.02 s of game time times timeScale.</summary>
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime => 0.02f * timeScale;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public class Logger
	{
		public bool logEnabled = true;
	}

	public static class Debug
	{
		public static readonly Logger unityLogger = new Logger();
	}

	public static class Application
	{
		/// <summary>The page's address, set by the host; empty outside a web page.</summary>
		public static string absoluteURL = string.Empty;
	}

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip) { }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}

namespace TMPro
{
	public class TextMeshProUGUI : UnityEngine.Behaviour
	{
		public string text;
	}
}
