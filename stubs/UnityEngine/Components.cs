// Stand-in for UnityEngine's components and assets: GUI elements, renderers, colliders, sound, animation and the camera.
// Art is blank: Texture, Texture2D, Sprite and GUISkin are placeholders.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Sprite : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class GUIElement : Behaviour
	{
	}

	public class GUIText : GUIElement
	{
		public string text = string.Empty;
	}

	public class GUITexture : GUIElement
	{
		public Color color;
		public Texture texture;
		public Rect pixelInset;

		// inside its screen rectangle: its position as fractions of the screen, plus pixelInset in pixels
		public bool HitTest(Vector3 screenPosition)
		{
			float left = transform.position.x * Screen.width + pixelInset.x, bottom = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= left && screenPosition.x < left + pixelInset.width && screenPosition.y >= bottom && screenPosition.y < bottom + pixelInset.height;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	// a box of this size around its object, as the scene sizes it
	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = Vector3.one;
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Engine.Report("sound " + gameObject.name);
		}
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		public Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;

		public AnimationState this[string name] => states[name];

		public void CrossFade(string name)
		{
			playing = name;
		}
	}

	// An orthographic camera that looks straight down: screen x runs along world x, and screen y along world z.
	public class Camera : Behaviour
	{
		public float orthographicSize = 30;

		public static Camera main => (Camera)Engine.objects.Select(g => g.GetComponent(typeof(Camera))).FirstOrDefault(c => c != null);

		float unit => orthographicSize * 2 / Screen.height;

		public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position + new Vector3((position.x - Screen.width / 2f) * unit, 0, (position.y - Screen.height / 2f) * unit), new Vector3(0, -1, 0));

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = position - transform.position;
			return new Vector3(d.x / unit + Screen.width / 2f, d.z / unit + Screen.height / 2f, -d.y);
		}
	}
}
