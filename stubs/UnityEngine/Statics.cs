// Stand-in for UnityEngine's static services: Time, Input, PlayerPrefs, Application, Screen, GUI and Physics,
// with the yield instruction and the attribute that the scripts use.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class Time
	{
		// the frame's step times timeScale
		public static float deltaTime, timeScale = 1;
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
		P = 112
	}

	// The player sets the mouse and the key; the frame loop keeps the button's last state.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool held, wasHeld;
		public static KeyCode key;

		public static bool GetMouseButton(int button) => button == 0 && held;

		public static bool GetMouseButtonDown(int button) => button == 0 && held && !wasHeld;

		public static bool GetKeyDown(KeyCode code) => key == code;
	}

	// Values last for the whole run; an unset key gives 0.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;

		public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0;

		public static void SetInt(string key, int value) => Set(key, value);

		public static void SetFloat(string key, float value) => Set(key, value);

		public static void DeleteAll() => values.Clear();

		static void Set(string key, object value)
		{
			values[key] = value;
			Engine.Report("prefs " + key + " = " + Convert.ToString(value, CultureInfo.InvariantCulture));
		}
	}

	public enum RuntimePlatform
	{
		Android = 11,
		LinuxPlayer = 13
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		// taken at the end of the frame
		public static void LoadLevel(string name)
		{
			Engine.pending = name;
		}

		public static void Quit()
		{
			Engine.quit = true;
			Engine.Report("quit");
		}
	}

	public static class Screen
	{
		public static int width = 800, height = 600;
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix;
		public static List<(Rect position, string text)> labels = new List<(Rect, string)>();

		// drawn on the repaint pass, and kept until the next frame, so that the player can print it
		public static void Label(Rect position, string text)
		{
			if (Event.current.type == EventType.Repaint) labels.Add((position, text));
		}
	}

	public enum EventType
	{
		Repaint = 7,
		Layout = 8
	}

	// the GUI event that OnGUI is running for
	public class Event
	{
		public static Event current = new Event();
		public EventType type;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		// the nearest enabled collider of an active object that the ray meets within distance
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = default(RaycastHit);
			foreach (GameObject g in Engine.objects)
			{
				Collider c = g.collider;
				if (c == null || !c.enabled || !g.activeInHierarchy) continue;
				Vector3 centre = g.transform.position;
				float near = 0, far = distance;
				for (int i = 0; i < 3; i++)
				{
					float low = centre[i] - c.size[i] / 2 - ray.origin[i], high = centre[i] + c.size[i] / 2 - ray.origin[i], d = ray.direction[i];
					if (d == 0)
					{
						if (low > 0 || high < 0) far = -1;
						continue;
					}
					near = Math.Max(near, Math.Min(low / d, high / d));
					far = Math.Min(far, Math.Max(low / d, high / d));
				}
				if (near <= far && (hit.collider == null || near < hit.distance))
					hit = new RaycastHit { collider = c, point = ray.origin + ray.direction * near, distance = near };
			}
			return hit.collider != null;
		}
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class ExecuteInEditMode : Attribute
	{
	}
}
