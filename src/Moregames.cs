/*
 * Draws a 100 by 100 texture button whose bool flags pick its action. Each store flag opens one
 * fixed store page through Application.OpenURL, and Back leaves the more-games menu.
 */
using UnityEngine;

public class Moregames : MonoBehaviour {

	public Texture Textura;
	public GUIStyle Stil;
	public GameObject mainMenu;
	public GameObject MoreGamesMenu;

	public bool SmileUp;
	public bool Towerdefense;
	public bool cityquest;
	public bool runsanta;
	public bool valentine;
	public bool waterboat;
	
	public bool Back;
	public float Width;
	public float Height;
	public float Hm;

	void Udate()
	{
		OnGUI();
	}

	void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width/Width,Screen.height/Height*Hm, 100,100), Textura, Stil))
		{
			knopka();
		}
	}

	/// <summary>
	/// The flags are tested independently, so an instance with several set opens every matching
	/// page on one press.
	/// </summary>
	void knopka()
	{
		if(Towerdefense)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.towerdefense");
		}

		if (cityquest)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cityquest");
		}

		if(SmileUp)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.smileup");
		}

		if(Back)
		{
			checkstatus();
		}

		if(runsanta)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.runsanta");
		}

		if(valentine)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.valentine");
		}

		if(waterboat)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.jetboat");
		}
	}

	/// <summary>
	/// MoreGamesMenu is hidden on every call, but mainMenu is shown only when it was inactive while
	/// MoreGamesMenu was active.
	/// </summary>
	void checkstatus()
	{
		if (mainMenu.activeInHierarchy == false && MoreGamesMenu.activeInHierarchy == true)
		{

			mainMenu.SetActive(true);
		}
		MoreGamesMenu.SetActive(false);
	}
}
