/*
 * Draws one level-select button whose public flags pick its action: s1 to s9 load scenes 10 to 18,
 * and Back leaves the superior level menu for the more-games menu. The scene index is the flag
 * number plus 9, so s4 loads 13.
 */
using UnityEngine;

public class Superiorgames : MonoBehaviour {
	public Texture Textura ;
	public GUIStyle Stil ;
	public GameObject moregamesmenu;
	public GameObject superiorlevelmenu;
	public bool s1  ;
	public bool s2 ;
	public bool s3 ;
	public bool s4 ;
	public bool s5 ;
	public bool s6 ;
	public bool s7 ;
	public bool s8 ;
	public bool s9 ;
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
		if (GUI.Button (new Rect (Screen.width/Width,Screen.height/Height * Hm, Screen.width/7,Screen.height/7), Textura , Stil ))
		{	
			knopka();
		}
		
	}
	
	void knopka (){
		if (s1 )
		{
			Application.LoadLevel (10);
		}
		
		if (s2 )
		{
			Application.LoadLevel (11);
		}
		
		if (s3 )
		{
			Application.LoadLevel (12);
		}
		
		if (s4 )
		{
			Application.LoadLevel (13);
		}
		
		if (s5 )
		{
			Application.LoadLevel (14);
		}
		
		if (s6 )
		{
			Application.LoadLevel (15);
		}
		
		if (s7 )
		{
			Application.LoadLevel (16);
		}
		
		if (s8 )
		{
			Application.LoadLevel (17);
		}
		
		if (s9 )
		{
			Application.LoadLevel (18);
		}
		
		if (Back)
		{
			checkstatus();
			
		}
	}
	
	void checkstatus (){
		// moregamesmenu is shown only if it was hidden while the superior menu showed, but the
		// superior menu is hidden either way.
		if (!moregamesmenu.activeInHierarchy && superiorlevelmenu.activeInHierarchy){
			moregamesmenu.SetActive(true);		
		}
		superiorlevelmenu.SetActive (false);
	}
}
