/*
 * Keeps the first instance alive across scene loads through the static musicplay and destroys the
 * object of any later copy.
 */
using UnityEngine;

public class MusicAlways : MonoBehaviour {

	public static MusicAlways musicplay;
	public bool Always;
	public GameObject music;
	void Awake()
	{
		if (musicplay == null)
		{
			DontDestroyOnLoad(gameObject);

			musicplay = this;
		}
		else if (musicplay != this)
		{
			Destroy (gameObject);
		}

	}

}
