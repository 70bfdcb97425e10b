/*
 * Draws a textured button, one eleventh of the screen wide and one eighth high, that loads the
 * scene at build index 0.
 */
using UnityEngine;

public class homebutton : MonoBehaviour {
	public Texture	textura;
	public GUIStyle	stil;
	public bool		home;
	public float	width;
	public float	height;
	public float	hm;

	void Update () {
	}

	void OnGUI(){
		if(GUI.Button(new Rect(Screen.width/width,Screen.height/height*hm,Screen.width/11,Screen.height/8),textura,stil)){
			Application.LoadLevel(0);
		}
	}
}
