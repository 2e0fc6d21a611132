/*
 * Handles clicks on menu sprite buttons and picks the action from the clicked object's tag. Retry
 * and playagain reload the BangusGame scene. Play, info and exit first switch to the MouseUp
 * sprite. Play turns on the controls of MenuGUI's scriptGame and moves MenuManagerByTELDETEC out
 * of the menu and into play. Exit and info set its Info to "Exit", then quit or load the Info
 * scene.
 */
using UnityEngine;

[System.Serializable]
public class MenuButtonTELDETEC : MonoBehaviour
{
	public Sprite MouseExit;

	public Sprite MouseHover;

	public Sprite MouseUp;

	public GameObject MenuManager;

	public GameObject MenuGUI;

	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnMouseDown ()
	{
		if(tag == "retry")
		{
			Application.LoadLevel("BangusGame");
		}
		if(tag == "play" || tag == "info" || tag == "exit")
		{
			(gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = MouseUp;
		}

		if(tag == "playagain")
		{
			Application.LoadLevel("BangusGame");
		}

		// The integer Random.Range leaves out its upper bound, so WaterBGInt becomes 0, 1 or 2.
		if(tag == "play")
		{
			(MenuGUI.GetComponent(typeof(scriptGame)) as scriptGame).EnableControls = true;
			(MenuManager.GetComponent(typeof(MenuManagerByTELDETEC)) as MenuManagerByTELDETEC).Info = string.Empty;
			(MenuManager.GetComponent(typeof(MenuManagerByTELDETEC)) as MenuManagerByTELDETEC).WaterBGInt = Random.Range(0, 3);
			(MenuManager.GetComponent(typeof(MenuManagerByTELDETEC)) as MenuManagerByTELDETEC).MainMenu = false;
			(MenuManager.GetComponent(typeof(MenuManagerByTELDETEC)) as MenuManagerByTELDETEC).Playing = true;
		}
		if(tag == "exit")
		{
			(MenuManager.GetComponent(typeof(MenuManagerByTELDETEC)) as MenuManagerByTELDETEC).Info = "Exit";
			
			Application.Quit();
		}
		if(tag == "info")
		{
			(MenuManager.GetComponent(typeof(MenuManagerByTELDETEC)) as MenuManagerByTELDETEC).Info = "Exit";
			Application.LoadLevel("Info");
		}
	}
	
	public virtual void Main ()
	{
	}
}
