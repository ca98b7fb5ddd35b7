// A plain stand-in of the Unity engine: the frame loop, scenes, time, input and the device. The
// host registers scenes, delivers keys, tilts, clicks and contacts, and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		internal class Routine
		{
			public IEnumerator steps;

			public float due;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();

		private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		private static readonly List<Routine> routines = new List<Routine>();

		private static readonly List<Action> events = new List<Action>();

		private static float clock;

		internal static string pending;

		/// <summary>
		/// Every object of the scene, active or not, in the order they were made.
		/// </summary>
		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		public static void AddScene(string name, Action build)
		{
			scenes[name] = build;
		}

		internal static bool HasScene(string name)
		{
			return scenes.ContainsKey(name);
		}

		/// <summary>
		/// Every object goes, and the scene registered under that name is built anew.
		/// </summary>
		public static void Load(string name)
		{
			objects.Clear();
			started.Clear();
			routines.Clear();
			events.Clear();
			pending = null;
			Console.WriteLine("load " + name);
			scenes[name]();
		}

		public static GameObject Find(string name)
		{
			return objects.Find(delegate(GameObject o) { return o.name == name; });
		}

		/// <summary>
		/// The key is down during the next frame only.
		/// </summary>
		public static void Press(KeyCode key)
		{
			Input.pressed = key;
		}

		/// <summary>
		/// A tap on the target during the next frame.
		/// </summary>
		public static void Click(GameObject target)
		{
			Deliver(target, "OnMouseDown", null);
		}

		/// <summary>
		/// The other collider touches the target during the next frame: a trigger where the target's
		/// collider is one, else a collision.
		/// </summary>
		public static void Touch(GameObject target, Collider other)
		{
			if (target.collider != null && target.collider.isTrigger)
			{
				Deliver(target, "OnTriggerEnter", other);
			}
			else
			{
				Deliver(target, "OnCollisionEnter", new Collision { collider = other });
			}
		}

		private static void Deliver(GameObject target, string methodName, object argument)
		{
			events.Add(delegate
			{
				if (target.activeInHierarchy)
				{
					target.Deliver(methodName, argument);
				}
			});
		}

		/// <summary>
		/// One frame: Start once for each behaviour newly active, a physics step, the host's taps and
		/// contacts to objects active in hierarchy, Update, then the coroutines that are due; a level
		/// loaded during the frame replaces the scene after it.
		/// </summary>
		public static void Frame()
		{
			clock += Time.deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
			{
				if (o.activeInHierarchy)
				{
					behaviours.AddRange(o.components.OfType<MonoBehaviour>());
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.gameObject.activeInHierarchy && started.Add(behaviour))
				{
					behaviour.Call("Start");
				}
			}
			foreach (GameObject o in objects)
			{
				if (o.activeInHierarchy && o.rigidbody != null)
				{
					o.rigidbody.Step(Time.deltaTime);
				}
			}
			Action[] deliveries = events.ToArray();
			events.Clear();
			foreach (Action delivery in deliveries)
			{
				delivery();
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.gameObject.activeInHierarchy && started.Contains(behaviour))
				{
					behaviour.Call("Update");
				}
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.due <= clock && routines.Remove(routine))
				{
					Resume(routine);
				}
			}
			Input.pressed = null;
			if (pending != null)
			{
				Load(pending);
			}
		}

		internal static void Resume(Routine routine)
		{
			if (routine.steps.MoveNext())
			{
				WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
				routine.due = clock + (wait == null ? 0f : wait.seconds);
				routines.Add(routine);
			}
		}
	}

	public static class Time
	{
		/// <summary>
		/// The length of a frame, 1/60 s unless the host sets another.
		/// </summary>
		public static float deltaTime = 1f / 60f;
	}

	public enum KeyCode
	{
		Space,
		LeftArrow,
		RightArrow
	}

	public static class Input
	{
		/// <summary>
		/// What the host last set.
		/// </summary>
		public static Vector3 acceleration;

		internal static KeyCode? pressed;

		public static bool GetKeyDown(KeyCode key)
		{
			return pressed == key;
		}
	}

	public static class Application
	{
		/// <summary>
		/// Loads after the current frame; a name with no scene logs an error line and nothing loads.
		/// </summary>
		public static void LoadLevel(string name)
		{
			if (Host.HasScene(name))
			{
				Host.pending = name;
			}
			else
			{
				Console.WriteLine("error: no scene " + name);
			}
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Console.WriteLine("vibrate");
		}
	}
}
