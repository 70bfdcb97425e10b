/*
 * Draws one textured button whose click loads a scene chosen by the g1 to g9 flags or, when Back
 * is set, swaps the level menu for the more-games menu.
 */
using UnityEngine;

public class geniusgames : MonoBehaviour {

	public	Texture 	Textura;
	public	GUIStyle	Stil;
	public	GameObject	moregamesmenu;
	public	GameObject	geniuslevelmenu;
	public	bool		g1;
	public	bool		g2;
	public	bool		g3;
	public	bool		g4;
	public	bool		g5;
	public	bool		g6;
	public	bool		g7;
	public	bool		g8;
	public	bool		g9;
	public	bool		Back;
	public	float		Width;
	public	float		Height;
	public	float		Hm;

	void Udate () {
		OnGUI();
	}

	void OnGUI(){
		// Position example: Width 4, Height 10 and Hm 3 put the button a quarter of the way across
		// and three tenths of the way down.
		if(GUI.Button(new Rect(Screen.width/Width,Screen.height/Height*Hm,Screen.width/7,Screen.height/7),Textura,Stil)){
			knopka();
		}
	}

	void knopka(){
		if(g1){
			Application.LoadLevel(19);
		}
		if(g2){
			Application.LoadLevel(20);
		}
		if(g3){
			Application.LoadLevel(21);
		}
		if(g4){
			Application.LoadLevel(22);
		}
		if(g5){
			Application.LoadLevel(23);
		}
		if(g6){
			Application.LoadLevel(24);
		}
		if(g7){
			Application.LoadLevel(25);
		}
		if(g8){
			Application.LoadLevel(26);
		}
		if(g9){
			Application.LoadLevel(27);
		}
		if(Back){
			checkstatus();
		}
	}

	void checkstatus(){
		// The more-games menu is shown only if it is hidden while the level menu is up, but the
		// level menu is hidden either way.
		if(moregamesmenu.activeInHierarchy == false && geniuslevelmenu.activeInHierarchy == true){
			moregamesmenu.SetActive(true);
		}
		geniuslevelmenu.SetActive(false);
	}
}
