// Stand-in for the Unity engine (namespace UnityEngine): only the members that src/, the other
// stand-ins and the start call. Scenes, frames, the clock and the pointer are driven by Host.cs.
// Positions are world positions; a parent only carries whether its children are active.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
	}

	/// <summary>
	/// Only a turn about z, as a 2D game has: z and w of the unit quaternion.
	/// </summary>
	public struct Quaternion
	{
		public float z;
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Vector3 min { get { return center - size * 0.5f; } }
		public Vector3 max { get { return center + size * 0.5f; } }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Object
	{
		/// <summary>
		/// Set by Destroy; the object leaves its scene or object at the end of the frame.
		/// </summary>
		internal bool destroyed;

		public static void Destroy(Object o)
		{
			o.destroyed = true;
			Host.destroying.Add(o);
		}
	}

	public class GameObject : Object
	{
		public string name;
		public Transform transform;
		internal bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { activeSelf = value; }

		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(c => r.type.IsInstanceOfType(c)))
					AddComponent(r.type);
			Component added = (Component)Activator.CreateInstance(type);
			added.gameObject = this;
			components.Add(added);
			return added;
		}

		/// <summary>
		/// Calls the method of that name, private ones too, on each behaviour of the object.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>())
				b.Call(methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;
		public Transform parent;

		public Quaternion localRotation
		{
			get
			{
				return new Quaternion { z = (float)Math.Sin(localEulerAngles.z * Math.PI / 360) };
			}
		}

		public void Rotate(Vector3 eulers) { localEulerAngles = localEulerAngles + eulers; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal object Call(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return m == null ? null : m.Invoke(this, null);
		}

		/// <summary>
		/// Runs the coroutine of that name, private ones too, to its first yield at once.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			Host.Resume(new Host.Routine { owner = this, steps = (IEnumerator)Call(methodName) });
		}

		public void Invoke(string methodName, float time)
		{
			Host.Resume(new Host.Routine { owner = this, steps = Later(methodName, time) });
		}

		IEnumerator Later(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Call(methodName);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>
		/// The sprite's size in world units at scale 1; the host's placeholder art.
		/// </summary>
		public Vector2 size;

		public Bounds bounds
		{
			get { return new Bounds { center = transform.position, size = new Vector3(size.x * Math.Abs(transform.localScale.x), size.y * Math.Abs(transform.localScale.y), 0) }; }
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
		public int sortingOrder;
	}

	/// <summary>
	/// The pointer hits it where its object's sprite is (Host.Press).
	/// </summary>
	public class BoxCollider2D : Behaviour
	{
	}

	public class Animator : Behaviour
	{
	}

	public class ParticleSystem : Component
	{
		public void Play() { Console.WriteLine("[particles] " + name + " start"); }
		public void Stop() { Console.WriteLine("[particles] " + name + " stop"); }
	}

	public class AudioSource : Component
	{
		public void Play() { Console.WriteLine("[sound] " + name + " plays"); }
		public void Stop() { Console.WriteLine("[sound] " + name + " stops"); }
	}

	/// <summary>
	/// The screen is 1280 by 720 pixels, 100 to a world unit, centred on the world's origin.
	/// </summary>
	public class Camera
	{
		public static Camera main = new Camera();
		public Vector3 ScreenToWorldPoint(Vector3 p) { return new Vector3((p.x - 640) / 100, (p.y - 360) / 100, p.z); }
		public Vector3 WorldToScreenPoint(Vector3 p) { return new Vector3(p.x * 100 + 640, p.y * 100 + 360, p.z); }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Host.level; } }

		/// <summary>
		/// The scene is swapped at the end of the frame; an index with no scene changes nothing.
		/// </summary>
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Host.scenes.Count)
				Console.WriteLine("Error: scene with build index " + index + " couldn't be loaded: it is not in the build settings");
			else
				Host.loading = index;
		}

		public static void OpenURL(string url) { Console.WriteLine("Opening " + url); }
	}
}

namespace UnityEngine.UI
{
}
