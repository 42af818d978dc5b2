// Stand-in for the Unity player's side of the engine: the scenes in build order, the frame loop
// with its game clock, coroutines, and the pointer that sends OnMouseDown, OnMouseDrag and
// OnMouseUp to the object pressed. The start (example/) and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// Game time of one frame, in seconds.
		/// </summary>
		public const float frame = 0.02f;

		/// <summary>
		/// The builders of the scenes, by build index.
		/// </summary>
		public static List<Action> scenes = new List<Action>();
		public static List<GameObject> objects = new List<GameObject>();
		internal static int level = -1;
		static double time;

		internal static int loading = -1;
		internal static List<Object> destroying = new List<Object>();
		static List<Routine> routines = new List<Routine>();
		static GameObject held;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double wake;
		}

		public static void Load(int index)
		{
			objects.Clear();
			routines.Clear();
			held = null;
			level = index;
			scenes[index]();
		}

		/// <summary>
		/// Lets that much game time pass in fixed frames.
		/// </summary>
		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds / frame); i > 0; i--)
				Step();
		}

		/// <summary>
		/// Presses at a screen point: the topmost active object whose collider holds it gets
		/// OnMouseDown, then OnMouseDrag each frame until Release.
		/// </summary>
		public static void Press(Vector3 screen)
		{
			Input.mousePosition = screen;
			Vector3 p = Camera.main.ScreenToWorldPoint(screen);
			held = objects.Where(o => o.activeInHierarchy && o.GetComponent<BoxCollider2D>() != null && o.GetComponent<Renderer>() != null)
				.Where(o => Holds(o.GetComponent<Renderer>().bounds, p))
				.OrderBy(o => o.GetComponent<SpriteRenderer>() == null ? 0 : o.GetComponent<SpriteRenderer>().sortingOrder)
				.LastOrDefault();
			if (held != null)
				held.SendMessage("OnMouseDown");
			Step();
		}

		public static void Move(Vector3 screen)
		{
			Input.mousePosition = screen;
			Step();
		}

		public static void Release()
		{
			if (held != null)
				held.SendMessage("OnMouseUp");
			held = null;
			Step();
		}

		static bool Holds(Bounds b, Vector3 p)
		{
			return p.x > b.min.x && p.x < b.max.x && p.y > b.min.y && p.y < b.max.y;
		}

		static void Step()
		{
			time += frame;
			foreach (GameObject o in objects.ToArray())
				foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour>())
					if (o.activeInHierarchy && b.enabled && !b.destroyed)
					{
						if (!b.started)
						{
							b.started = true;
							b.Call("Start");
						}
						b.Call("Update");
					}
			if (held != null)
				held.SendMessage("OnMouseDrag");
			foreach (Routine r in routines.ToArray())
				if (r.wake <= time + 1e-6)
				{
					routines.Remove(r);
					if (!r.owner.destroyed && r.owner.gameObject.activeInHierarchy)
						Resume(r);
				}
			foreach (Object o in destroying)
			{
				Component c = o as Component;
				if (c != null)
					c.gameObject.components.Remove(c);
				else
					objects.Remove((GameObject)o);
			}
			destroying.Clear();
			routines.RemoveAll(r => r.owner.destroyed);
			if (loading >= 0)
			{
				Load(loading);
				loading = -1;
			}
		}

		/// <summary>
		/// Runs a coroutine to its next yield; a WaitForSeconds puts it to sleep for that long.
		/// </summary>
		internal static void Resume(Routine r)
		{
			if (!r.steps.MoveNext())
				return;
			WaitForSeconds w = r.steps.Current as WaitForSeconds;
			r.wake = time + (w == null ? 0 : w.seconds);
			routines.Add(r);
		}
	}
}
