/*
 * Runs in the editor as well as in play mode. Each frame it stretches the attached GUI texture to
 * fill the screen and shows TutorialTexture[4] when TextureInt is 4.
 */
using UnityEngine;

[ExecuteInEditMode()]
[System.Serializable]
public class GuiTexturePixelInset : MonoBehaviour
{
	public Texture2D[] TutorialTexture;
	public int TextureInt;
	
	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		// Keeps TextureInt between 0 and 5 before it is tested.
		if(TextureInt>5)
		{
			TextureInt = 5;
		}
		if(TextureInt<0)
		{
			TextureInt = 0;
		}
		guiTexture.pixelInset = new Rect(0,0,Screen.width,Screen.height);

		if(TextureInt==4)
		{
			guiTexture.texture = TutorialTexture[4];
		}

	}
	
	public virtual void Main ()
	{
		transform.position = Vector3.zero;
		transform.localScale = Vector3.zero;
	}
}
