using UnityEngine;

/// <summary>
/// Turns this object to face Target every frame.
/// </summary>
public class LookAtBehaviour : MonoBehaviour 
{
	public Transform Target;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Target may be left unassigned, in which case the rotation is untouched.
		if(Target != null)
		{
			transform.LookAt(Target);
		}

	}
}
