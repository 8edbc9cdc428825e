/*
 * Switches between two tabs of an info window and closes it. Start binds each tab button to
 * myinfoTabClick with a fixed index and binds the close button to closeWin. A tab click shows that
 * tab's highlight image and sub-window and hides the other tab's pair. closeWin hides the whole
 * window and clears the isWindow1Open flag held on buttonClick.bc.
 */
using UnityEngine;
using UnityEngine.UI;

public class myinfoControler : MonoBehaviour {
	public GameObject tabBt1;
	public GameObject tabBt2;
	public GameObject tabBtimg1;
	public GameObject tabBtimg2;
	public GameObject tabSub_win1;
	public GameObject tabSub_win2;
	public GameObject window;
	public GameObject closeBt;

	// Use this for initialization
	void Start () {
		tabBt1.GetComponent<Button>().onClick.AddListener(() => myinfoTabClick(1));
		tabBt2.GetComponent<Button>().onClick.AddListener(() => myinfoTabClick(2));
		closeBt .GetComponent<Button>().onClick.AddListener(closeWin);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void myinfoTabClick(int idx){
		SoundManager.Instance.PlaySound("effect_sound_tab");
		
		// Any index other than 1 or 2 still plays the tab sound but leaves both tabs unchanged.
		switch (idx) {
		case 1:
			tabBtimg1.SetActive(true);
			tabBtimg2.SetActive(false);
			tabSub_win1.SetActive(true);
			tabSub_win2.SetActive(false);			
			break;
		case 2:
			tabBtimg1.SetActive(false);
			tabBtimg2.SetActive(true);
			tabSub_win1.SetActive(false);
			tabSub_win2.SetActive(true);
			break;
		}
	}

	public void closeWin(){
		GameSystem.gs.closeWinSound();
		window.SetActive (false);
		// Clearing the flag keeps it matching the window, which was just hidden.
		buttonClick.bc.isWindow1Open = false;
	}
}
