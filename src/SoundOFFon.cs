/*
 * Draws a 50-by-50 sound button; a click hides soundg, shows soundd and lowers the volume of the
 * object named Mus to 0.01.
 */
using UnityEngine;

public class SoundOFFon : MonoBehaviour {
	
	public Texture sound;
	public GUIStyle msound ;
	public float width;
	public float height;
	public float hm;
	
	public GameObject soundg;
	public GameObject soundd;
	
	public GameObject music ;

	void Update () {
	}
	
	void OnGUI (){
		if (GUI.Button (new Rect (Screen.width/width,Screen.height/height * hm, 50,50),sound ,msound))
		{
			soundg.SetActive (false);	
			soundd.SetActive (true);
			GameObject.Find ("Mus").audio.volume = 0.01f;
		}
		
		else if(GUI.Button (new Rect (Screen.width/width,Screen.height/height * hm, 50,50),sound ,msound))
		{
			// Reached only when the first button reports no click this frame; restores Mus to full
			// volume and hides soundd.
			soundd.SetActive (false);
			GameObject.Find ("Mus").audio.volume = 1f;
		}
	}
}
