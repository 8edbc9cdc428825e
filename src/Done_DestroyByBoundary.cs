/*
 * Destroys any object whose collider leaves this trigger volume.
 */
using UnityEngine;

public class Done_DestroyByBoundary : MonoBehaviour
{

	void OnTriggerExit (Collider other) 
	{
		Destroy(other.gameObject);
	}
}
