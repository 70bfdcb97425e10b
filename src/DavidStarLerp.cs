/*
 * Pulls each of ten kusok transforms onto the ankor transform with the same number once it lies
 * close enough, then reports completion when all ten sit on their ankors. Each frame Update runs
 * three steps in a fixed order: the pull-and-snap pass, the completion check, and the removal of
 * the Mouse component from maincamera. The completion check fires once, playing levelcomplete and
 * activating buttonnext. That activation is what lets destroymouse end input-driven moving in the
 * same frame.
 */
using UnityEngine;


public class DavidStarLerp : MonoBehaviour {
	
	/// <summary>
	/// Activated on completion; destroymouse also reads its active state.
	/// </summary>
	public GameObject buttonnext;
	/// <summary>
	/// Only read in this class: when it is active, destroymouse removes the Mouse component just as
	/// it does for buttonnext.
	/// </summary>
	public GameObject retrybutton;
	/// <summary>
	/// Holds the Mouse component that destroymouse removes.
	/// </summary>
	public GameObject maincamera;
	
	/// <summary>
	/// Pairing is by number: kusok is pulled to ankor, kusok2 to ankor2, up to kusok10 and ankor10.
	/// All twenty must be assigned, since every frame reads each of them.
	/// </summary>
	public Transform ankor;
	public Transform ankor2;
	public Transform ankor3;
	public Transform ankor4;
	public Transform ankor5;
	public Transform ankor6;
	public Transform ankor7;
	public Transform ankor8;
	public Transform ankor9;
	public Transform ankor10;
	public Transform kusok;
	public Transform kusok2;
	public Transform kusok3;
	public Transform kusok4;
	public Transform kusok5;
	public Transform kusok6;
	public Transform kusok7;
	public Transform kusok8;
	public Transform kusok9;
	public Transform kusok10;
	public AudioClip levelcomplete;
	/// <summary>
	/// Multiplied by Time.deltaTime to get the Lerp fraction, so larger values close the gap
	/// faster.
	/// </summary>
	public float speed = 5f;
	/// <summary>
	/// Public, but each in-range pair overwrites it every frame, so a value set in the inspector
	/// does not last.
	/// </summary>
	public float minDistance;

	/// <summary>
	/// Set once completion fires, so the sound and the button activation are not repeated on later
	/// frames while all positions still match.
	/// </summary>
	private bool soundPlayed = false;

	/// <summary>
	/// The order matters. A snap made by OnMouseUp is seen by levelComplete in the same frame, and
	/// the buttonnext it activates is seen by destroymouse right after.
	/// </summary>
	void Update()
	{
		OnMouseUp();
		levelComplete();
		destroymouse();
	}

	/// <summary>
	/// Called directly from Update every frame, not only on a mouse release. Each of the ten blocks
	/// below repeats the same test and pull for one pair.
	/// </summary>
	void OnMouseUp()
	{
		// The four nested comparisons accept a kusok only when both its x and its y difference
		// from the ankor lie strictly between -0.25 and 0.25, a square around the ankor; z is not
		// tested. For example, ankor x 1.0 and kusok x 1.3 give -0.3, which fails the third test,
		// so nothing moves.
		if ((ankor.transform.position.x - kusok.transform.position.x) < 0.25)
		{
			if ((ankor.transform.position.y - kusok.transform.position.y) < 0.25)
			{
				if ((ankor.transform.position.x - kusok.transform.position.x) > -0.25)
				{
					if ((ankor.transform.position.y - kusok.transform.position.y) > -0.25)
					{
						// Moves the kusok a fraction Time.deltaTime * speed of the remaining gap
						// each frame. With speed 5 and a 0.02 s frame the fraction is 0.1, so a
						// 0.2 gap becomes 0.18, then 0.162, and falls under 0.01 after 29 frames.
						kusok.transform.position = Vector3.Lerp(kusok.transform.position, ankor.transform.position, Time.deltaTime * speed);
						minDistance = Vector3.Distance(kusok.transform.position, ankor.transform.position);
						// The snap sets the kusok to the exact ankor position, which the equality
						// test in levelComplete needs; Lerp alone only shrinks the gap by a
						// fraction each frame.
						if (minDistance < 0.01)
						{
							kusok.transform.position = ankor.transform.position;
						}
					}
				}

			}
		}
		// Same test, pull and snap for kusok2 and ankor2. Each pair is handled independently, so
		// several can move in one frame.
		if ((ankor2.transform.position.x - kusok2.transform.position.x) < 0.25)
		{
			if ((ankor2.transform.position.y - kusok2.transform.position.y) < 0.25)
			{
				if ((ankor2.transform.position.x - kusok2.transform.position.x) > -0.25)
				{
					if ((ankor2.transform.position.y - kusok2.transform.position.y) > -0.25)
					{
						kusok2.transform.position = Vector3.Lerp(kusok2.transform.position, ankor2.transform.position, Time.deltaTime * speed);
						minDistance = Vector3.Distance(kusok2.transform.position, ankor2.transform.position);
						if (minDistance < 0.01)
						{
							kusok2.transform.position = ankor2.transform.position;
						}
					}
				}
				
			}
		}
		if ((ankor3.transform.position.x - kusok3.transform.position.x) < 0.25)
		{
			if ((ankor3.transform.position.y - kusok3.transform.position.y) < 0.25)
			{
				if ((ankor3.transform.position.x - kusok3.transform.position.x) > -0.25)
				{
					if ((ankor3.transform.position.y - kusok3.transform.position.y) > -0.25)
					{
						kusok3.transform.position = Vector3.Lerp(kusok3.transform.position, ankor3.transform.position, Time.deltaTime * speed);
						minDistance = Vector3.Distance(kusok3.transform.position, ankor3.transform.position);
						if (minDistance < 0.01)
						{
							kusok3.transform.position = ankor3.transform.position;
						}
					}
				}
				
			}
		}
		if ((ankor4.transform.position.x - kusok4.transform.position.x) < 0.25)
		{
			if ((ankor4.transform.position.y - kusok4.transform.position.y) < 0.25)
			{
				if ((ankor4.transform.position.x - kusok4.transform.position.x) > -0.25)
				{
					if ((ankor4.transform.position.y - kusok4.transform.position.y) > -0.25)
					{
						kusok4.transform.position = Vector3.Lerp(kusok4.transform.position, ankor4.transform.position, Time.deltaTime * speed);
						minDistance = Vector3.Distance(kusok4.transform.position, ankor4.transform.position);
						if (minDistance < 0.01)
						{
							kusok4.transform.position = ankor4.transform.position;
						}
					}
				}
			}
		}
		if ((ankor5.transform.position.x - kusok5.transform.position.x) < 0.25)
		{
			if ((ankor5.transform.position.y - kusok5.transform.position.y) < 0.25)
			{
				if ((ankor5.transform.position.x - kusok5.transform.position.x) > -0.25)
				{
					if ((ankor5.transform.position.y - kusok5.transform.position.y) > -0.25)
					{
						kusok5.transform.position = Vector3.Lerp(kusok5.transform.position, ankor5.transform.position, Time.deltaTime * speed);
						minDistance = Vector3.Distance(kusok5.transform.position, ankor5.transform.position);
						if (minDistance < 0.01)
						{
							kusok5.transform.position = ankor5.transform.position;
						}
					}
				}
			}
		}
		if ((ankor6.transform.position.x - kusok6.transform.position.x) < 0.25)
		{
			if ((ankor6.transform.position.y - kusok6.transform.position.y) < 0.25)
			{
				if ((ankor6.transform.position.x - kusok6.transform.position.x) > -0.25)
				{
					if ((ankor6.transform.position.y - kusok6.transform.position.y) > -0.25)
					{
						kusok6.transform.position = Vector3.Lerp(kusok6.transform.position, ankor6.transform.position, Time.deltaTime * speed);
						minDistance = Vector3.Distance(kusok6.transform.position, ankor6.transform.position);
						if (minDistance < 0.01)
						{
							kusok6.transform.position = ankor6.transform.position;
						}
					}
				}
			}
		}
		if ((ankor7.transform.position.x - kusok7.transform.position.x) < 0.25)
		{
			if ((ankor7.transform.position.y - kusok7.transform.position.y) < 0.25)
			{
				if ((ankor7.transform.position.x - kusok7.transform.position.x) > -0.25)
				{
					if ((ankor7.transform.position.y - kusok7.transform.position.y) > -0.25)
					{
						kusok7.transform.position = Vector3.Lerp(kusok7.transform.position, ankor7.transform.position, Time.deltaTime * speed);
						minDistance = Vector3.Distance(kusok7.transform.position, ankor7.transform.position);
						if (minDistance < 0.01)
						{
							kusok7.transform.position = ankor7.transform.position;
						}
					}
				}
			}
		}
		if ((ankor8.transform.position.x - kusok8.transform.position.x) < 0.25)
		{
			if ((ankor8.transform.position.y - kusok8.transform.position.y) < 0.25)
			{
				if ((ankor8.transform.position.x - kusok8.transform.position.x) > -0.25)
				{
					if ((ankor8.transform.position.y - kusok8.transform.position.y) > -0.25)
					{
						kusok8.transform.position = Vector3.Lerp(kusok8.transform.position, ankor8.transform.position, Time.deltaTime * speed);
						minDistance = Vector3.Distance(kusok8.transform.position, ankor8.transform.position);
						if (minDistance < 0.01)
						{
							kusok8.transform.position = ankor8.transform.position;
						}
					}
				}
			}
		}
		if ((ankor9.transform.position.x - kusok9.transform.position.x) < 0.25)
		{
			if ((ankor9.transform.position.y - kusok9.transform.position.y) < 0.25)
			{
				if ((ankor9.transform.position.x - kusok9.transform.position.x) > -0.25)
				{
					if ((ankor9.transform.position.y - kusok9.transform.position.y) > -0.25)
					{
						kusok9.transform.position = Vector3.Lerp(kusok9.transform.position, ankor9.transform.position, Time.deltaTime * speed);
						minDistance = Vector3.Distance(kusok9.transform.position, ankor9.transform.position);
						if (minDistance < 0.01)
						{
							kusok9.transform.position = ankor9.transform.position;
						}
					}
				}
			}
		}
		// Last pair. Because each block reassigns minDistance, after this method it holds the
		// distance of the last pair that was in range this frame.
		if ((ankor10.transform.position.x - kusok10.transform.position.x) < 0.25)
		{
			if ((ankor10.transform.position.y - kusok10.transform.position.y) < 0.25)
			{
				if ((ankor10.transform.position.x - kusok10.transform.position.x) > -0.25)
				{
					if ((ankor10.transform.position.y - kusok10.transform.position.y) > -0.25)
					{
						kusok10.transform.position = Vector3.Lerp(kusok10.transform.position, ankor10.transform.position, Time.deltaTime * speed);
						minDistance = Vector3.Distance(kusok10.transform.position, ankor10.transform.position);
						if (minDistance < 0.01)
						{
							kusok10.transform.position = ankor10.transform.position;
						}
					}
				}
			}
		}
	}

	void levelComplete()
	{
		if (soundPlayed == false)
		{
			// All ten pairs must match at once. A kusok moved off its ankor after snapping makes
			// this false until it is pulled back.
			if (kusok.transform.position == ankor.transform.position && kusok2.transform.position == ankor2.transform.position && kusok3.transform.position == ankor3.transform.position && kusok4.transform.position == ankor4.transform.position && kusok5.transform.position == ankor5.transform.position && kusok6.transform.position == ankor6.transform.position && kusok7.transform.position == ankor7.transform.position && kusok8.transform.position == ankor8.transform.position && kusok9.transform.position == ankor9.transform.position && kusok10.transform.position == ankor10.transform.position)
			{
				// audio is the legacy shortcut to this object's AudioSource, so one must be
				// attached for the clip to play.
				audio.PlayOneShot(levelcomplete);
				soundPlayed = true;
				buttonnext.SetActive(true);
			}
		}
	}

    /// <summary>
    /// Runs every frame. Either button being active is enough, so the retry state also ends moving
    /// even if not every ankor is filled.
    /// </summary>
    public void destroymouse()
    {
        if (retrybutton.activeInHierarchy || buttonnext.activeInHierarchy)
        {
            // Removing Mouse from maincamera stops its per-frame input handling, so input can no
            // longer move the kusok transforms.
            Destroy(maincamera.GetComponent<Mouse>());
        }
    }

}
