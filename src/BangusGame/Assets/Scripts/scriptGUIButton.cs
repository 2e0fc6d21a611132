/*
 * A GUITexture button with normal, hover and pressed textures. Clicking while hovering plays
 * asClick and starts a two-phase timer: the pressed texture shows for about 0.067 seconds, then
 * the hover texture for another 0.067, after which IsClicked becomes true. Callers poll IsClicked.
 * It stays true until the pointer leaves, Enabled turns false, or the next click reaches phase
 * two. Execute keeps the sequence running if the pointer leaves mid-click.
 */
using UnityEngine;

[System.Serializable]
public class scriptGUIButton : MonoBehaviour
{
	public Texture texNormal;
	
	public Texture texMouseOver;
	
	public Texture texMouseDown;
	
	public int nClickedFlag;
	
	public bool IsClicked;
	
	public bool IsMouseOver;
	
	public float nTriggerTimer;
	
	public bool Enabled;
	
	public bool Execute;
	
	public AudioSource asClick;
	
	public float Transparencey;
	
	public scriptGUIButton ()
	{
		Enabled = true;
		Transparencey = 1;
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		Color color;

		// A disabled button returns to its idle look and state, restoring the Transparencey alpha.
		if(Enabled == false)
		{
			color = guiTexture.color;
			color.a = Transparencey;
			guiTexture.color = color;
			guiTexture.texture = texNormal;
			
			nClickedFlag = 0;
			IsClicked = false;
			
			IsMouseOver = false;
			
			nTriggerTimer = 0;
		}

		if(Enabled)
		{
			if(guiTexture.HitTest(Input.mousePosition))
			{
				guiTexture.texture = texMouseOver;
				IsMouseOver = true;
				// Requiring nClickedFlag 0 ignores new clicks while the press animation is
				// running.
				if(Input.GetMouseButtonDown(0) && nClickedFlag == 0)
				{
					nClickedFlag = 1;
					nTriggerTimer = 0;
					asClick.audio.Play();
					Execute = true;
				}
			}
			else if(guiTexture.HitTest(Input.mousePosition) == false && (Execute == false))
			{
				color = guiTexture.color;
				color.a = Transparencey;
				guiTexture.color = color;
				guiTexture.texture = texNormal;
				
				nClickedFlag = 0;
				IsClicked = false;
				
				IsMouseOver = false;
				
				nTriggerTimer = 0;
			}
			
			if(nClickedFlag == 1)
			{
				// Alpha is forced to 1 while pressed. Transparencey is restored on the next reset.
				color = guiTexture.color;
				color.a = 1;
				guiTexture.color = color;
				guiTexture.texture = texMouseDown;
				// Rising at 1.5 per second, the timer passes 0.1 after about 0.067 seconds.
				nTriggerTimer += 1.5f * Time.deltaTime;
				if(nTriggerTimer > 0.1f)
				{
					nTriggerTimer = 0;
					nClickedFlag = 2;
				}
			}
			else if(nClickedFlag == 2)
			{
				IsClicked = false;
				guiTexture.texture = texMouseOver;
				nTriggerTimer += 1.5f * Time.deltaTime;
				if(nTriggerTimer > 0.1f)
				{
					nTriggerTimer = 0;
					nClickedFlag = 0;
					IsClicked = true;
					Execute = false;
				}
			}
		}

	}
	
	public virtual void OnGUI ()
	{
	}
	
	public virtual void Main ()
	{
	}
}
