/*
 * Draws a 50-by-50 button that sets the volume of the object named Mus to 0.9, shows soundON and
 * hides soundOFF.
 */
using UnityEngine;

public class Soundoff : MonoBehaviour {
	
	public Texture sound;
	public GUIStyle msound ;
	public GameObject Music;
	public float width;
	public float height;
	public float hm;
	
	public GameObject soundON;
	public GameObject soundOFF;
	
	void Update () {
		
	}
	
	void OnGUI (){
		if (GUI.Button (new Rect (Screen.width/width,Screen.height/height * hm, 50,50),sound ,msound))
		{
			GameObject.Find ("Mus").audio.volume = 0.9f;
			soundON.SetActive (true);
			soundOFF.SetActive (false);
		}
	}
}
