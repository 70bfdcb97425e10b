/*
 * Counts timers down each frame and shows the rounded seconds, so 12.6 shows 13; at zero it shows
 * Too slow and activates retrybutton.
 */
using UnityEngine;

public class Timer : MonoBehaviour {
	
	public float timers;
	bool won = false;
	public GameObject retrybutton ;
	public GameObject nextlevelbutton ;
	
	void Update () {
		guiText.text = string.Empty + Mathf.Round ( timers) ;
		
		if (timers > 0) {
			timers -= Time.deltaTime;
			if (timers > 0 && (nextlevelbutton.activeInHierarchy)){
				guiText.text= "You won" ;	
				// Adding 1 per frame outpaces deltaTime, so once the next-level button is active
				// the count never reaches zero.
				timers += 1;
			}
		}
		
		if (timers <= 0) {
			guiText.text = "Too slow";
			retrybutton.SetActive (true);
		}
	}
}
