/*
 * Each frame, pulls each of three pieces toward its anchor once the piece is within 0.25 units of
 * it on both x and y, and snaps it on when closer than 0.01. When all three pieces sit on their
 * anchors, a one-shot sound plays, the next button appears and the Mouse component is removed from
 * the camera, and soundPlayed keeps this from happening more than once.
 */
using UnityEngine;

public class lerp : MonoBehaviour {
	public	Transform 	ankor;
	public	Transform 	ankor2;
	public	Transform 	ankor3;
	public	Transform 	kusok;
	public	Transform 	kusok2;
	public	Transform 	kusok3;
	public	AudioClip 	levelcomplete;
	public 	float 		speed = 5f;
	public	float 		minDistance;
	public	bool 		soundPlayed = false;
	public	GameObject	buttonnext;
	public	GameObject	retrybutton;
	public	GameObject	maincamera;
	public	float 		timers;

	// Update is called once per frame
	void Update () {
		timers -= Time.deltaTime;
		// OnMouseUp is also called by hand here, so the snapping runs every frame and not only on
		// mouse release.
		OnMouseUp();
		levelComplete();
	}

	void OnMouseUp(){
		if(ankor.transform.position.x - kusok.transform.position.x < 0.25){
			if(ankor.transform.position.y - kusok.transform.position.y < 0.25){
				if(ankor.transform.position.x - kusok.transform.position.x > -0.25){
					if(ankor.transform.position.y - kusok.transform.position.y > -0.25){
						// Lerp moves the piece by the fraction deltaTime*speed of the remaining
						// gap: at 60 fps and speed 5 that is about 8% per frame, so the piece
						// never quite arrives, hence the 0.01 snap below.
						kusok.transform.position = Vector3.Lerp(kusok.transform.position,ankor.transform.position,Time.deltaTime * speed);
						minDistance = Vector3.Distance(kusok.transform.position,ankor.transform.position);
						if(minDistance < 0.01){
								// The exact assignment lets the equality checks in levelComplete
								// succeed.
								kusok.transform.position = ankor.transform.position;
						}
					}
				}
			}
		}
		if(ankor2.transform.position.x - kusok2.transform.position.x < 0.25){
			if(ankor2.transform.position.y - kusok2.transform.position.y < 0.25){
				if(ankor2.transform.position.x - kusok2.transform.position.x > -0.25){
					if(ankor2.transform.position.y - kusok2.transform.position.y > -0.25){
						kusok2.transform.position = Vector3.Lerp(kusok2.transform.position,ankor2.transform.position,Time.deltaTime * speed);
						minDistance = Vector3.Distance(kusok2.transform.position,ankor2.transform.position);
						if(minDistance < 0.01){
							kusok2.transform.position = ankor2.transform.position;
						}
					}
				}
			}
		}
		if(ankor3.transform.position.x - kusok3.transform.position.x < 0.25){
			if(ankor3.transform.position.y - kusok3.transform.position.y < 0.25){
				if(ankor3.transform.position.x - kusok3.transform.position.x > -0.25){
					if(ankor3.transform.position.y - kusok3.transform.position.y > -0.25){
						kusok3.transform.position = Vector3.Lerp(kusok3.transform.position,ankor3.transform.position,Time.deltaTime * speed);
						minDistance = Vector3.Distance(kusok3.transform.position,ankor3.transform.position);
						if(minDistance < 0.01){
							kusok3.transform.position = ankor3.transform.position;
						}
					}
				}
			}
		}
	}
	void levelComplete(){
		// soundPlayed stops the sound from replaying after the first completion.
		if(soundPlayed == false){if(kusok.transform.position == ankor.transform.position){ 
				if(kusok2.transform.position == ankor2.transform.position){
					if(kusok3.transform.position == ankor3.transform.position){
						audio.PlayOneShot(levelcomplete);
						soundPlayed = true;
						buttonnext.SetActive(true);
						destroymouse();
				}
			}
		}
		}
	}
	public void destroymouse(){
		// Removes the camera's Mouse component only when the retry or next button is active.
		if(retrybutton.activeInHierarchy == true || buttonnext.activeInHierarchy == true){
			Destroy(maincamera.GetComponent<Mouse>());
		}
	}
}
