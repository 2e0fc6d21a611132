// Stand-in for UnityEngine's objects: Object, GameObject, its components and Transform.
// Not Unity: only what the game's scripts call, plus what the player needs to build a scene.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// as in Unity, a destroyed object equals null
		public static bool operator ==(Object a, Object b) => (object)a == null || a.destroyed ? (object)b == null || b.destroyed : (object)a == b;

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object o) => base.Equals(o);

		public override int GetHashCode() => base.GetHashCode();

		// a clone with copies of the original's components, put in the scene
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original, clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.active = source.active;
			clone.components.Clear();
			foreach (Component c in source.components)
			{
				Component copy = (Component)c.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
				if (copy is Transform t) clone.transform = t;
				// Unity awakes the clone's scripts inside Instantiate; here they wait for the next
				// frame loop.
				if (copy is MonoBehaviour m) m.awoken = m.started = false;
			}
			return clone;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = (GameObject)Instantiate(original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy(Object obj)
		{
			// The object is destroyed at once here. Unity destroys it after the current Update
			// loop, so it compares unequal to null until then.
			obj.destroyed = true;
			Engine.objects.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		bool activeSelf = true;
		public Transform transform;
		public List<Component> components = new List<Component>();

		// a new object is in the scene; a prefab is one that the scene's setup takes out again
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		// a destroyed object can no longer be used
		public bool active
		{
			get => Alive().activeSelf;
			set => Alive().activeSelf = value;
		}

		GameObject Alive() => destroyed ? throw new MissingReferenceException("The object " + name + " has been destroyed") : this;

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public Collider collider => (Collider)GetComponent(typeof(Collider));

		public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));

		// in the scene, active, and under active parents
		public bool activeInHierarchy => Engine.objects.Contains(this) && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public Collider collider => gameObject.collider;

		public Renderer renderer => gameObject.renderer;

		public Animation animation => (Animation)GetComponent(typeof(Animation));

		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));

		public GUITexture guiTexture => (GUITexture)GetComponent(typeof(GUITexture));

		public string tag => gameObject.tag;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}
	}

	// Position follows the parent's place and turn; rotation and scale are the object's own.
	public class Transform : Component
	{
		public Vector3 localPosition, localScale = Vector3.one;
		public Transform parent;
		Quaternion turn = Quaternion.identity;

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		// kept normalised, as Unity keeps it; one of no length is no turn
		public Quaternion rotation
		{
			get => turn;
			set
			{
				double n = Math.Sqrt((double)value.x * value.x + (double)value.y * value.y + (double)value.z * value.z + (double)value.w * value.w);
				turn = n == 0 ? Quaternion.identity : new Quaternion((float)(value.x / n), (float)(value.y / n), (float)(value.z / n), (float)(value.w / n));
			}
		}

		// moves in the object's own space
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		// turns by Euler angles in degrees
		public void Rotate(float x, float y, float z)
		{
			rotation = rotation * Quaternion.Euler(x, y, z);
		}
	}
}
