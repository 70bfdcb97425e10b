/*
 * Draws the four main-menu buttons at fixed pixel sizes. play loads the scene named iq, difficulty
 * and more-games swap the main menu for diffmenu or mgamesmenu, and exit quits. All four share one
 * x, and their vertical places come from Screen.height/height scaled by hd, hm and he.
 */
using UnityEngine;
using System.IO;

public class MENU : MonoBehaviour {

	public Texture mdifficulty;
	public Texture mplay;
	public Texture mmoregames;
	public Texture mexit;
	public GUIStyle play;
	public GUIStyle difficulty;
	public GUIStyle moregames;
	public GUIStyle exit;
	public GameObject MainMenu;
	public GameObject diffmenu;
	public GameObject mgamesmenu;


	public float width;
	public float height;
	public float hm;
	public float hd;
	public float he;






	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	

	}
	void OnGUI()
	{
		// The play button uses no multiplier. With Screen.height 600 and height 6 it sits at 100,
		// and hd 2 puts difficulty at 200.
		if (GUI.Button(new Rect(Screen.width/width,Screen.height/height,132,39.6f),mplay,play))
		{
			Application.LoadLevel("iq");

		}
		if (GUI.Button(new Rect(Screen.width/width,Screen.height/height*hd,132,39.6f),mdifficulty,difficulty))
		{
			// The swap needs this exact state, so a press while the main menu is hidden does
			// nothing.
			if (diffmenu.activeInHierarchy == false && MainMenu.activeInHierarchy == true)
			{
				diffmenu.SetActive(true);
				MainMenu.SetActive(false);
			}
		}
		if (GUI.Button(new Rect(Screen.width/width,Screen.height/height*hm,132,39.6f),mmoregames,moregames))
		{
			if (mgamesmenu.activeInHierarchy == false && MainMenu.activeInHierarchy == true)
			{
				mgamesmenu.SetActive(true);
				MainMenu.SetActive(false);
			}
		}
		if (GUI.Button(new Rect(Screen.width/width,Screen.height/height*he,132,39.6f),mexit,exit))
		{
			Application.Quit();
		}
	}
}
