/*
 * Draws one texture button that, only while the difficulty menu is showing and supermenu is
 * hidden, swaps the difficulty menu for supermenu.
 */
using UnityEngine;

public class Superiorlevelbutton : MonoBehaviour {
	
	public Texture textura ;
	public GUIStyle stil ;
	public GameObject DifficultyMenu ;
	public GameObject supermenu ;

	
	public float width ;
	public float height ;
	public float hm ;


	void Update ()
	{	
	}

	void OnGUI ()
	{
		if (GUI.Button (new Rect (Screen.width/width,Screen.height/height * hm, Screen.width/4,Screen.height/6), textura , stil ))
		{	
			if (!supermenu.activeInHierarchy && DifficultyMenu.activeInHierarchy){
				supermenu.SetActive(true);
				DifficultyMenu.SetActive (false);
			}
		}

	}
}
