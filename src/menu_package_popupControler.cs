/*
 * Opens and closes two package popup windows from four buttons, playing the shared button sound
 * before each change. Start wires every button to its own handler, and the windows are only shown
 * or hidden with SetActive, so each popup has one open handler and one close handler.
 */
using UnityEngine;
using UnityEngine.UI;

public class menu_package_popupControler : MonoBehaviour {
	public Button bt_package1;
	public Button bt_package2;
	public Button bt_package_close;
	public Button bt_package_close2;
	public GameObject package_win1;
	public GameObject package_win2;
	// Use this for initialization
	void Start () {
		// Each of the four button fields must be assigned before Start runs, since every line here
		// dereferences one.
		bt_package1.GetComponent<Button>().onClick.AddListener(callPackageWin1);
		bt_package2.GetComponent<Button>().onClick.AddListener(callPackageWin2);
		bt_package_close.GetComponent<Button>().onClick.AddListener(packageWin_close);
		bt_package_close2.GetComponent<Button>().onClick.AddListener(packageWin_close2);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void callPackageWin1(){
		SoundManager.Instance.PlaySound("effect_sound_button");
		package_win1.SetActive(true);
	}

	public void callPackageWin2(){
		SoundManager.Instance.PlaySound("effect_sound_button");
		package_win2.SetActive(true);
	}

	public void packageWin_close(){
		SoundManager.Instance.PlaySound("effect_sound_button");
		// This hides only the first window; the second is hidden separately by packageWin_close2.
		package_win1.SetActive(false);
	}
	
	public void packageWin_close2(){
		SoundManager.Instance.PlaySound("effect_sound_button");
		package_win2.SetActive(false);
	}

}
