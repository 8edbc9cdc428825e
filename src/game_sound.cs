using UnityEngine;

public class game_sound : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Needs an AudioSource on the same GameObject, or this throws at start.
		GetComponent<AudioSource> ().Play ();
	}
	
}
