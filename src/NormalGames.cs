/*
 * Draws one level-select button whose public flags pick its action: n1 to n9 load scenes 1 to 9,
 * and Back leaves the normal level menu for the more-games menu. OnGUI draws the button and hands
 * a click to knopka.
 */
using UnityEngine;

public class NormalGames : MonoBehaviour {
	public Texture Textura ;
	public GUIStyle Stil ;
	public GameObject moregamesmenu;
	public GameObject normallevelmenu;
	public bool n1  ;
	public bool n2 ;
	public bool n3 ;
	public bool n4 ;
	public bool n5 ;
	public bool n6 ;
	public bool n7 ;
	public bool n8 ;
	public bool n9 ;
	public bool Back;
	
	public float Width ;
	public float Height ;
	public float Hm ;
	

	void Udate ()
	{	
		OnGUI ();
	}

	void OnGUI ()
	{
		// The button is a seventh of the screen each way; Width is a divisor, so Width 4 on a
		// 1280-pixel screen puts the left edge at 320.
		if (GUI.Button (new Rect (Screen.width/Width,Screen.height/Height * Hm, Screen.width/7,Screen.height/7), Textura , Stil ))
		{	
			knopka();
		}
		
	}
	
	void knopka (){
		if (n1 )
		{
			Application.LoadLevel (1);
		}
		
		if (n2 )
		{
			Application.LoadLevel (2);
		}
		
		if (n3 )
		{
			Application.LoadLevel (3);
		}
		
		if (n4 )
		{
			Application.LoadLevel (4);
		}
		
		if (n5 )
		{
			Application.LoadLevel (5);
		}
		
		if (n6 )
		{
			Application.LoadLevel (6);
		}
		
		if (n7 )
		{
			Application.LoadLevel (7);
		}
		
		if (n8 )
		{
			Application.LoadLevel (8);
		}
		
		if (n9 )
		{
			Application.LoadLevel (9);
		}
		
		if (Back)
		{
			checkstatus();			
		}
	}
	
	void checkstatus (){
		// moregamesmenu is shown only if it was hidden while the level menu showed, but the level
		// menu is hidden either way.
		if (!moregamesmenu.activeInHierarchy && normallevelmenu.activeInHierarchy){
			moregamesmenu.SetActive(true);		
		}
		normallevelmenu.SetActive (false);
	}
}
