/*
 * Shows one randomly chosen sprite from the objects tagged bangusdishes. Start picks an index
 * once, and Update looks up the tagged objects again every frame and enables the SpriteRenderer at
 * that index. Renderers are only ever enabled here, never turned off.
 */
using System;

[Serializable]
public class spriterandomer : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] Spritetexture;

	public int SpritetextureInt;

	public virtual void Start()
	{
		// The integer Random.Range excludes its upper bound, so the index is 0 to 8.
		SpritetextureInt = UnityEngine.Random.Range(0, 9);
	}

	public virtual void Update()
	{
		// FindGameObjectsWithTag makes no ordering promise, so which object sits at a given index
		// is not fixed here. The scene needs more tagged objects than the chosen index, or the
		// array access goes out of range.
		Spritetexture = UnityEngine.GameObject.FindGameObjectsWithTag("bangusdishes");
		if (SpritetextureInt == 0)
		{
			((UnityEngine.SpriteRenderer)Spritetexture[0].GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = true;
		}

		if (SpritetextureInt == 1)
		{
			((UnityEngine.SpriteRenderer)Spritetexture[1].GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = true;
		}

		if (SpritetextureInt == 2)
		{
			((UnityEngine.SpriteRenderer)Spritetexture[2].GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = true;
		}

		if (SpritetextureInt == 3)
		{
			((UnityEngine.SpriteRenderer)Spritetexture[3].GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = true;
		}

		if (SpritetextureInt == 4)
		{
			((UnityEngine.SpriteRenderer)Spritetexture[4].GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = true;
		}

		if (SpritetextureInt == 5)
		{
			((UnityEngine.SpriteRenderer)Spritetexture[5].GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = true;
		}

		if (SpritetextureInt == 6)
		{
			((UnityEngine.SpriteRenderer)Spritetexture[6].GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = true;
		}

		if (SpritetextureInt == 7)
		{
			((UnityEngine.SpriteRenderer)Spritetexture[7].GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = true;
		}

		if (SpritetextureInt == 8)
		{
			((UnityEngine.SpriteRenderer)Spritetexture[8].GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = true;
		}

		if (SpritetextureInt == 9)
		{
			((UnityEngine.SpriteRenderer)Spritetexture[9].GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
