// Stand-in for the engine: objects, components, input, time, a bare rigidbody, and the frame loop
// that calls the scripts. No rendering, gravity, collisions or path finding.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		private readonly List<Component> m_components = new List<Component>();

		public Transform transform { get; }

		public GameObject()
		{
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);//joins the scene
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			m_components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => m_components.OfType<T>().FirstOrDefault();

		internal IEnumerable<Component> components => m_components;
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		/// <summary>
		/// Turns forward toward the point, keeping up on the world's up (no roll).
		/// </summary>
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			float pitch = -MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z));//a point above gives a negative x
			rotation = Quaternion.Euler(new Vector3(pitch, MathF.Atan2(d.x, d.z), 0) * (180.0f / MathF.PI));
		}

		public void LookAt(Transform target) => LookAt(target.position);
	}

	public class MonoBehaviour : Component
	{
		internal bool m_started;

		// Start and Update are private in the scripts, so the engine finds them by name.
		internal void Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public enum ForceMode
	{
		Impulse,
	}

	public class Rigidbody : Component
	{
		public float mass = 1.0f;
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode) => velocity += force * (1.0f / mass);
	}

	public enum KeyCode
	{
		UpArrow,
		DownArrow,
		LeftArrow,
		RightArrow,
		Space,
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) => Engine.Keys.Contains(key);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float smoothDeltaTime { get; internal set; }
	}

	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max)
		{
		}
	}

	/// <summary>
	/// The engine's part: the scene's objects, the keys held, and one frame at a time.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.smoothDeltaTime = deltaTime;//frames here are steady, so smoothing changes nothing
			List<Component> all = Objects.SelectMany(o => o.components).ToList();
			foreach (MonoBehaviour behaviour in all.OfType<MonoBehaviour>().Where(b => !b.m_started))
			{
				behaviour.m_started = true;
				behaviour.Send("Start");
			}
			foreach (MonoBehaviour behaviour in all.OfType<MonoBehaviour>())
			{
				behaviour.Send("Update");
			}
			foreach (Rigidbody body in all.OfType<Rigidbody>())
			{
				body.transform.position += body.velocity * deltaTime;
			}
		}
	}
}
