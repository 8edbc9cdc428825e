using UnityEngine;
using UnityEngine.UI;

public class test : MonoBehaviour {
	public GameObject buyBt_button1;
	// Use this for initialization
	void Start () {
		// InAppPurchaser.i_Instance must already be set when this Start runs.
		buyBt_button1.GetComponent<Button> ().onClick.AddListener (InAppPurchaser.i_Instance.buy_fly_inapp);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
