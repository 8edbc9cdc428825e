/*
 * Switches between three tabs in one window: each of the three buttons highlights itself, shows
 * its own tab and explanation panel, and hides the other two. Start wires every button listener,
 * hides the alert popup and publishes the instance in tc. Closing the window or confirming the
 * alert also clears a matching open flag on buttonClick.bc, so that object must exist before those
 * buttons are pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class TabControler : MonoBehaviour {
	public GameObject window1Bt1;
	public GameObject window1Bt2;
	public GameObject window1Bt3;
	public GameObject window_tab1;
	public GameObject window_tab2;
	public GameObject window_tab3;
	public GameObject window1_explain1;
	public GameObject window1_explain2;
	public GameObject window1_explain3;
	public GameObject closeBt;

	public GameObject window;
	public GameObject alertMessage_window;
	public GameObject alertMessage_okBt;
	public Text alertMessage_message;

	/// <summary>
	/// This is null until Start runs, and afterwards holds the last instance that started.
	/// </summary>
	public static TabControler tc;

	// Use this for initialization
	void Start () {
		// Only tab1 and tab2 are set here, so tab3 keeps whatever state the scene gave it until a
		// button is pressed.
		window_tab1.SetActive (true);
		window_tab2.SetActive (false);
		window1Bt1.GetComponent<Button> ().onClick.AddListener (
			bt1Click);
		window1Bt2.GetComponent<Button> ().onClick.AddListener (
			bt2Click); 
		window1Bt3.GetComponent<Button> ().onClick.AddListener (
			bt3Click); 
		closeBt.GetComponent<Button> ().onClick.AddListener (
			closeWin);

			alertMessage_okBt.GetComponent<Button> ().onClick.AddListener (
				alertOkBtClicked);
		alertMessage_window.SetActive (false);

		tc = this;
	}

	public void alertOkBtClicked(){
		alertMessage_window.SetActive (false);
		// Clears the shared flag so that buttonClick treats the alert as closed again.
		buttonClick.bc.alertWindow_isOpened = false;
	}

	public void bt1Click() {
		SoundManager.Instance.PlaySound ("effect_sound_tab");
		// Marks the chosen button with a red tint and resets the other two to white; bt2Click and
		// bt3Click do the same for their own button.
		window1Bt1.GetComponent<Image> ().color = new Color (216, 0, 0, 255);
		window1Bt2.GetComponent<Image> ().color = new Color (255, 255, 255, 255);
		window1Bt3.GetComponent<Image> ().color = new Color (255, 255, 255, 255);
		window_tab1.SetActive (true);
		window_tab2.SetActive (false);
		window_tab3.SetActive (false);
		window1_explain1.SetActive (true);
		window1_explain2.SetActive (false);
		window1_explain3.SetActive (false);
	}

	public void bt2Click() {
		SoundManager.Instance.PlaySound ("effect_sound_tab");
		window1Bt1.GetComponent<Image> ().color = new Color (255, 255, 255, 255);
		window1Bt2.GetComponent<Image> ().color = new Color (216, 0, 0, 255);
		window1Bt3.GetComponent<Image> ().color = new Color (255, 255, 255, 255);
		window_tab1.SetActive (false);
		window_tab2.SetActive (true);
		window_tab3.SetActive (false);
		window1_explain1.SetActive (false);
		window1_explain2.SetActive (true);
		window1_explain3.SetActive (false);
	}

	public void bt3Click() {
		SoundManager.Instance.PlaySound ("effect_sound_tab");
		window1Bt1.GetComponent<Image> ().color = new Color (255, 255, 255, 255);
		window1Bt2.GetComponent<Image> ().color = new Color (255, 255, 255, 255);
		window1Bt3.GetComponent<Image> ().color = new Color (216, 0, 0, 255);
		window_tab1.SetActive (false);
		window_tab2.SetActive (false);
		window_tab3.SetActive (true);
		window1_explain1.SetActive (false);
		window1_explain2.SetActive (false);
		window1_explain3.SetActive (true);
	}

	public void closeWin(){
		GameSystem.gs.closeWinSound ();
		window.SetActive (false);
		// Clears the flag kept on buttonClick so that it treats this window as closed.
		buttonClick.bc.isWindow1Open = false;
	}
}
