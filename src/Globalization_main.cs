/*
 * Picks button artwork by device language: when the scene starts, each of the ten game buttons
 * gets its Image sprite from the Korean array on a Korean system, and from the global array
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class Globalization_main : MonoBehaviour {
	public Button bt_game1;
	public Button bt_game2;
	public Button bt_game3;
	public Button bt_game4;
	public Button bt_game5;
	public Button bt_game7;
	public Button bt_game8;
	public Button bt_game9;
	public Button bt_game10;
	public Button bt_game11;

	/// <summary>
	/// Sprites for a Korean system, in button order; indexes 0 to 9 must be filled, or setLanguage
	/// throws.
	/// </summary>
	public Sprite[] button;
	public Sprite[] button_glo;

	SystemLanguage a_language;


	// Use this for initialization
	void Start () {
		setLanguage ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void setLanguage()
	{
		a_language = Application.systemLanguage;
		// Compares the enum's name, so only SystemLanguage.Korean matches; every other language,
		// Unknown included, takes the else branch.
		if (a_language.ToString ().Equals ("Korean")) 
		{
			bt_game1.GetComponent<Image>().sprite = button[0];
			bt_game2.GetComponent<Image>().sprite = button[1];
			bt_game3.GetComponent<Image>().sprite = button[2];
			bt_game4.GetComponent<Image>().sprite = button[3];
			bt_game5.GetComponent<Image>().sprite = button[4];
			// There is no bt_game6, so from here the index is two less than the game number, e.g.
			// bt_game7 uses index 5.
			bt_game7.GetComponent<Image>().sprite = button[5];
			bt_game8.GetComponent<Image>().sprite = button[6];
			bt_game9.GetComponent<Image>().sprite = button[7];
			bt_game10.GetComponent<Image>().sprite = button[8];
			bt_game11.GetComponent<Image>().sprite = button[9];
		}
		else
		{
			bt_game1.GetComponent<Image>().sprite = button_glo[0];
			bt_game2.GetComponent<Image>().sprite = button_glo[1];
			bt_game3.GetComponent<Image>().sprite = button_glo[2];
			bt_game4.GetComponent<Image>().sprite = button_glo[3];
			bt_game5.GetComponent<Image>().sprite = button_glo[4];
			bt_game7.GetComponent<Image>().sprite = button_glo[5];
			bt_game8.GetComponent<Image>().sprite = button_glo[6];
			bt_game9.GetComponent<Image>().sprite = button_glo[7];
			bt_game10.GetComponent<Image>().sprite = button_glo[8];
			bt_game11.GetComponent<Image>().sprite = button_glo[9];
		}
	}
}
