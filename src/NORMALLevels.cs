/*
 * Draws one texture button that, only while the difficulty menu is showing and glmenu is hidden,
 * hides the difficulty menu and shows glmenu.
 */
using UnityEngine;

public class NORMALLevels : MonoBehaviour {
	
	public Texture textura ;
	public GUIStyle stil ;
	public GameObject DifficultyMenu ;
	public GameObject glmenu ;
	
	public float width ;
	public float height ;
	public float hm ;
	
	void OnGUI ()
	{
		if (GUI.Button (new Rect (Screen.width/width,Screen.height/height * hm, Screen.width/4,Screen.height/6), textura , stil ))
		{	
			if (!glmenu.activeInHierarchy && DifficultyMenu.activeInHierarchy){
				glmenu.SetActive(true);
				DifficultyMenu.SetActive (false);
			}
		}
	}
}
