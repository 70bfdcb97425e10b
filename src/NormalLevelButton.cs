/*
 * Draws one texture button that, only while the difficulty menu is showing and the normal menu is
 * hidden, swaps the difficulty menu for the normal menu.
 */
using UnityEngine;

public class NormalLevelButton : MonoBehaviour {
	
	public Texture textura ;
	public GUIStyle stil ;
	public GameObject DifficultyMenu ;
	public GameObject normalmenu ;

	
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
			if (!normalmenu.activeInHierarchy && DifficultyMenu.activeInHierarchy){
				normalmenu.SetActive(true);
				DifficultyMenu.SetActive (false);
			}
		}

	}
}
