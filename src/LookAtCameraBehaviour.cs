using UnityEngine;

public class LookAtCameraBehaviour : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Camera.main is null while no camera is tagged MainCamera, and the frame is skipped then.
		if(Camera.main == null)
		{
			return;
		}

		// Keeping the object's own y turns it only around the vertical axis, so it never tilts.
		transform.LookAt(new Vector3(Camera.main.transform.position.x, transform.position.y, Camera.main.transform.position.z));
	}
}
