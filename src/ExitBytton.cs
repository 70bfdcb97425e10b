/*
 * Draws a screen-scaled texture button that quits the application when pressed; the editor ignores
 * Application.Quit.
 */
using UnityEngine;

public class ExitBytton : MonoBehaviour {

	public Texture textura;
	public GUIStyle stil;
	public float width;
	public float height;
	public float hm;

	void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width/width,Screen.height/height*hm, Screen.width/4,Screen.height/6),textura,stil))
		{

			Application.Quit();
		}
	}
}
