/*
 * Draws a button a quarter of the screen wide and half high that reloads the current scene and
 * asks AdmobAd to load an interstitial ad.
 */
using UnityEngine;

public class RetryButton : MonoBehaviour {
	
	public Texture textura ;
	public GUIStyle stil ;
	public float width ;
	public float height ;
	public float hm ;


	void OnGUI ()
	{
		if (GUI.Button (new Rect (Screen.width/width,Screen.height/height * hm, Screen.width/4,Screen.height/2), textura , stil ))
		{	
			Application.LoadLevel (Application.loadedLevel);
			AdmobAd.Instance().LoadInterstitialAd();
		}
		
	}
}
