/*
 * Draws a screen-scaled texture button that swaps the main menu for diffmenu, but only while the
 * main menu is active and diffmenu is not.
 */
using UnityEngine;

public class DifficultyButtonMenu : MonoBehaviour {

	public Texture textura;
	public GUIStyle stil;
	public GameObject MainMenu;
	public GameObject diffmenu;


	public float width;
	public float height;
	public float hm;

	void Update()
	{
	}
	void OnGUI()
	{
		if(GUI.Button(new Rect(Screen.width/width,Screen.height/height*hm,Screen.width/4,Screen.height/6),textura, stil))
		{
			if (diffmenu.activeInHierarchy == false && MainMenu.activeInHierarchy == true)
			{
				diffmenu.SetActive(true);
				MainMenu.SetActive(false);
			}

		}
	}
}
