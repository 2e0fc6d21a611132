// Stand-in for the part of Unity that runs a game: the scene's objects, scene loads by name,
// and the frame loop that sends the scripts their messages by name. The player drives it; the scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string scene, pending;
		public static bool quit;
		// what the screen and the speakers show: scene loads, sounds, prefs written, ad calls, quit and errors
		public static Action<string> Report = Console.WriteLine;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wait;
		}

		static List<Routine> routines = new List<Routine>();
		static Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		// drops the old scene's objects and coroutines, and sets up the new one
		public static void Load(string name)
		{
			objects.Clear();
			routines.Clear();
			scene = name;
			Report("scene " + name);
			scenes[name]();
		}

		// runs at once to its first yield, as Unity does
		public static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			if (Step(routine)) routines.Add(routine);
		}

		static bool Step(Routine routine)
		{
			if (!routine.steps.MoveNext()) return false;
			routine.wait = routine.steps.Current is WaitForSeconds w ? w.seconds : 0;
			return true;
		}

		public static void Frame(float step)
		{
			Time.deltaTime = step * Time.timeScale;
			GUI.labels.Clear();
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject g in objects.ToArray())
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is MonoBehaviour m) all.Add(m);
			// UnityScript ran a script's top-level code, held here in Main, when the object awoke
			foreach (MonoBehaviour m in all)
				if (!m.awoken)
				{
					m.awoken = true;
					Send(m, "Awake", false);
					Send(m, "Main", false);
				}
			foreach (MonoBehaviour m in all)
				if (!m.started && m.enabled)
				{
					m.started = true;
					Send(m, "Start");
				}
			RaycastHit hit;
			if (Input.GetMouseButtonDown(0) && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, float.PositiveInfinity))
				foreach (MonoBehaviour m in all)
					if (m.gameObject == hit.collider.gameObject) Send(m, "OnMouseDown");
			foreach (MonoBehaviour m in all) Send(m, "Update");
			// A coroutine started during this frame's Update is stepped again in the same frame;
			// Unity resumes it no sooner than the next frame.
			foreach (Routine routine in routines.ToArray())
				if (!routine.owner.gameObject.activeInHierarchy || ((routine.wait -= Time.deltaTime) <= 0 && !Step(routine)))
					routines.Remove(routine);
			// as in Unity, OnGUI runs more than once a frame: to lay out, and to repaint
			foreach (EventType type in new[] { EventType.Layout, EventType.Repaint })
			{
				Event.current.type = type;
				foreach (MonoBehaviour m in all) Send(m, "OnGUI");
			}
			Input.wasHeld = Input.held;
			Input.key = KeyCode.None;
			if (pending != null)
			{
				string next = pending;
				pending = null;
				Load(next);
			}
		}

		// not to a disabled behaviour, nor to one whose object has left the scene or been deactivated;
		// an exception is printed and the frame goes on
		static void Send(MonoBehaviour m, string message, bool enabledOnly = true)
		{
			if ((enabledOnly && !m.enabled) || !m.gameObject.activeInHierarchy) return;
			(Type, string) key = (m.GetType(), message);
			if (!messages.TryGetValue(key, out MethodInfo method))
				messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				method?.Invoke(m, null);
			}
			catch (TargetInvocationException e)
			{
				Report("error in " + key.Item1.Name + "." + message + ": " + e.InnerException);
			}
		}
	}
}
