using UnityEngine;

public class LookAtCameraBehaviour : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Camera.current can be null, and the frame is skipped when it is.
		if(Camera.current == null)
		{
			return;
		}

		// Keeping the object's own y turns it only around the vertical axis, so it never tilts.
		transform.LookAt(new Vector3(Camera.current.transform.position.x, transform.position.y, Camera.current.transform.position.z));
	}
}
