/*
 * Draws a screen-scaled texture button that loads the scene with build index scene when pressed;
 * the button is half the screen tall.
 */
using UnityEngine;

public class ButtonNextLevel : MonoBehaviour {

	public Texture textura;
	public GUIStyle stil;
	public float width;
	public float height;
	public float hm;


	public int scene;

	void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width/width,Screen.height/height*hm, Screen.width/4,Screen.height/2),textura,stil))
		{
			Application.LoadLevel(scene);
		}
	}
}
