/*
 * Draws a screen-scaled texture button that swaps the main menu for mgamesmenu, but only while the
 * main menu is active and mgamesmenu is not; otherwise a press does nothing.
 */
using UnityEngine;

public class MoregamemenuButton : MonoBehaviour {

	public Texture textura;
	public GUIStyle stil;
	public GameObject MainMenu;
	public GameObject mgamesmenu;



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
			if (mgamesmenu.activeInHierarchy == false && MainMenu.activeInHierarchy == true)
			{
				mgamesmenu.SetActive(true);
				MainMenu.SetActive(false);	
			}
		}

	}
}
