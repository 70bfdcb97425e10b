/*
 * Pulls four pieces, kusok to kusok4, onto their matching anchors once a piece is within 0.25
 * units of its anchor on both x and y. Each frame Update runs the pulling, then the completion
 * check, then removes the camera's Mouse component once the retry or next button is showing.
 * Completion depends on every piece being set exactly onto its anchor.
 */
using UnityEngine;

public class TpuzzleLerp : MonoBehaviour {
	public GameObject buttonnext ;
	public GameObject retrybutton ;
	public GameObject maincamera ;
	public Transform ankor;
	public Transform ankor2;
	public Transform ankor3;
	public Transform ankor4;
	
	public Transform kusok;
	public Transform kusok2;
	public Transform kusok3;
	public Transform kusok4;
	/// <summary>
	/// Each piece inside its window overwrites this, so it holds the gap of the last such piece
	/// checked.
	/// </summary>
	public float minDistance;
	public AudioClip levelcomplete;
	/// <summary>
	/// Multiplies Time.deltaTime to give the Lerp fraction; at 30 fps a speed of 5 closes about a
	/// sixth of the gap per frame.
	/// </summary>
	public float speed = 5;
	/// <summary>
	/// Keeps the sound and next button to a single trigger per scene load.
	/// </summary>
	bool soundPlayed = false;
	
	void Update(){	
		OnMouseUp ();
		levelComplete();
		destroymouse();
	}
	/// <summary>
	/// Called by Update every frame, so pulling goes on while a piece stays in its window.
	/// </summary>
	private void OnMouseUp ()
	{
		//ankor1
		if (ankor.transform.position.x - kusok.transform.position.x <0.25f){			
			if (ankor.transform.position.y - kusok.transform.position.y <0.25f){
				if (ankor.transform.position.x - kusok.transform.position.x > -0.25f){					
					if (ankor.transform.position.y - kusok.transform.position.y > -0.25f){
						// The window is an open square of half-width 0.25 with z ignored; a 0.2
						// gap with t 0.167 drops to about 0.167.
						kusok.transform.position = Vector3.Lerp (kusok.transform.position, ankor.transform.position,Time.deltaTime * speed);
						
						minDistance = Vector3.Distance(kusok.transform.position , ankor.transform.position);
						
						// Below 0.01 the piece is set onto the anchor exactly, since Lerp alone
						// only approaches it and levelComplete compares positions for equality.
						if (minDistance < 0.01){
							kusok.transform.position = ankor.transform.position;
						}				
					}	
				}
			}
		}
		//ankor2
		if (ankor2.transform.position.x - kusok2.transform.position.x <0.25f){	
			// Same window and pull for the second pair; the third and fourth pairs repeat it.
			if (ankor2.transform.position.y - kusok2.transform.position.y <0.25f){
				if (ankor2.transform.position.x - kusok2.transform.position.x > -0.25f){
					if (ankor2.transform.position.y - kusok2.transform.position.y > -0.25f){
						kusok2.transform.position = Vector3.Lerp (kusok2.transform.position, ankor2.transform.position,Time.deltaTime * speed);
						
						minDistance = Vector3.Distance(kusok2.transform.position , ankor2.transform.position);
						
						if (minDistance < 0.01)
						{
							kusok2.transform.position = ankor2.transform.position;
						}				
					}
				}
			}
		}
		
		if (ankor3.transform.position.x - kusok3.transform.position.x <0.25f){			
			if (ankor3.transform.position.y - kusok3.transform.position.y <0.25f){
				if (ankor3.transform.position.x - kusok3.transform.position.x > -0.25f){
					if (ankor3.transform.position.y - kusok3.transform.position.y > -0.25f){
						kusok3.transform.position = Vector3.Lerp (kusok3.transform.position, ankor3.transform.position,Time.deltaTime * speed);
						
						minDistance = Vector3.Distance(kusok3.transform.position , ankor3.transform.position);
						
						if (minDistance < 0.01)
						{
							kusok3.transform.position = ankor3.transform.position;
						}				
					}
				}
			}
		}
		
		if (ankor4.transform.position.x - kusok4.transform.position.x <0.25f){			
			if (ankor4.transform.position.y - kusok4.transform.position.y <0.25f){
				if (ankor4.transform.position.x - kusok4.transform.position.x > -0.25f){
					if (ankor4.transform.position.y - kusok4.transform.position.y > -0.25f){
						kusok4.transform.position = Vector3.Lerp (kusok4.transform.position, ankor4.transform.position,Time.deltaTime * speed);
						
						minDistance = Vector3.Distance(kusok4.transform.position , ankor4.transform.position);
						
						if (minDistance < 0.01)
						{
							kusok4.transform.position = ankor4.transform.position;
						}				
					}
				}
			}
		}

	}
	
	void levelComplete ()
	{
		if (soundPlayed == false)
		{	
			// Every one of the four pieces must sit on its anchor for the level to count as
			// complete.
			if (kusok.transform.position == ankor.transform.position && kusok2.transform.position == ankor2.transform.position && kusok3.transform.position == ankor3.transform.position && kusok4.transform.position == ankor4.transform.position  )
			{
				// Plays through this object's AudioSource, then shows the next button, which
				// destroymouse reacts to.
				audio.PlayOneShot (levelcomplete);
				soundPlayed = true ;
				buttonnext.SetActive (true);
			}
		}
	}
	public void destroymouse()
	{
		// Either end button being active removes the camera's Mouse component, and the check
		// repeats on every later frame.
		if (retrybutton.activeInHierarchy || buttonnext.activeInHierarchy )
		{
			Destroy(maincamera.GetComponent<Mouse>());
		}
	}
}
