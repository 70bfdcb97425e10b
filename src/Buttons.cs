/*
 * Draws one screen-scaled texture button whose bool flags pick its action. back shows the main
 * menu again, backn, backs and backg reopen the difficulty menu from three submenus, and home
 * loads the scene named menu.
 */
using UnityEngine;

public class Buttons : MonoBehaviour {

	public Texture textura;
	public GUIStyle stil;
	public GameObject MainMenu;
	public GameObject DifficultyMenu;
	public GameObject moregamesmenu;
	public GameObject normallevelmenu;
	public GameObject superiorlevelmenu;
	public GameObject glmenu;

	public bool back;
	public bool backn;
	public bool backg;
	public bool backs;
	public bool home;

	public float width;
	public float height;
	public float hm;

	void Update()
	{
	}
	void OnGUI()
	{
		// With Screen.width 800 and width 4 the left edge is at 200. With Screen.height 600,
		// height 6 and hm 2 the top is at 200. The button is 200 by 100.
		if(GUI.Button(new Rect(Screen.width/width,Screen.height/height*hm,Screen.width/4,Screen.height/6),textura, stil))
		{
			knopka();
		}
	}
	/// <summary>
	/// The flags are tested independently, so an instance with several set performs every matching
	/// action, in this order, on one press.
	/// </summary>
	void knopka()
	{
		if (back)
		{
			checkstatus();
		}
		if (backn)
		{
			checkstatusbackn();
		}
		if (backs)
		{
			checkstatusbacks();
		}
		if (backg)
		{
			checkstatusbackg();
		}

		if (home)
		{
			Application.LoadLevel("menu");
		}
	}

	private void checkstatus()
	{
		if (MainMenu.activeInHierarchy == false && DifficultyMenu.activeInHierarchy == true)
		{
			MainMenu.SetActive(true);
			DifficultyMenu.SetActive(false);
		}
	}

	private void checkstatusbackn()
	{
		if (DifficultyMenu.activeInHierarchy == false && normallevelmenu.activeInHierarchy == true)
		{
			normallevelmenu.SetActive(false);
			DifficultyMenu.SetActive(true);
		}
	}

	private void checkstatusbacks()
	{
		if (DifficultyMenu.activeInHierarchy == false && superiorlevelmenu.activeInHierarchy == true)
		{
			superiorlevelmenu.SetActive(false);
			DifficultyMenu.SetActive(true);
		}
	}

	private void checkstatusbackg()
	{
		if (DifficultyMenu.activeInHierarchy == false && glmenu.activeInHierarchy == true)
		{
			glmenu.SetActive(false);
			DifficultyMenu.SetActive(true);
		}
	}
}
