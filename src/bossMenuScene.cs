/*
 * Runs the boss menu scene. Start plays the menu music, attaches every button to its handler, and
 * may show an interstitial ad. There are two floor windows, and each shows entry buttons unlocked
 * up to the fixed now_stage. The first window shows floors 1 to 9. The second pages through nine
 * tabs of ten floors each, and the current tab is held in win_floor_now_tab2. Arrow buttons, tab
 * buttons and opening the window all repaint those buttons in the same way. window_popup_exit_open
 * tracks the exit popup and is shared by the back button, the popup buttons and the Android escape
 * key.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class bossMenuScene : MonoBehaviour {

	public GameObject menu_entryBt;
	public GameObject menu_bt1;
	public GameObject menu_bt2;
	public GameObject menu_bt3;
	public GameObject menu_backBt;
	public GameObject bt_popup_exit_ok;
	public GameObject bt_popup_exit_close;
	public GameObject bt_popup_exit_txt;
	public GameObject window_popup_exit;
	public bool window_popup_exit_open = false;
	public GameObject bt_message_ok;
	public GameObject txt_message_ok;
	public GameObject window_message;
	public GameObject window_floor1;
	public Button bt_floorBack1;
	public Button[] bt_floorEntry;
	public Text[] txt_floorEntry;
	public GameObject window_floor2;
	public Button bt_floorBack2;
	public Button[] bt_floor2Entry;
	public Text[] txt_floor2Entry;
	public Button bt_floor2_left;
	public Button bt_floor2_right;
	public int win_floor_now_tab2 = 1;
	public int win_floor_now_tab3 = 1;
	public int win_floor_now_tab4 = 1;
	public Button[] bt_nowTab;
	public Sprite[] spr_entryBt;
	public Sprite[] spr_selectBt;

	/// <summary>
	/// This is the highest floor the player may enter, and every unlock count is computed from it.
	/// With 32, the first window unlocks all nine floors and the second window unlocks labels up to
	/// 32.
	/// </summary>
	int now_stage = 32;

	void Start () {

		// 사운드 - bgm
		SoundManager.Instance.PlaySound ("bgm_boss_menu");

		//메뉴 버튼
		//floor_entry bt
		menu_entryBt.GetComponent<Button>().onClick.AddListener(menu_entryBt_click);

		// menu_bt1 opens the paged second floor window. menu_entryBt opens the first window.
		menu_bt1.GetComponent<Button>().onClick.AddListener(menu_entryBt_click1);

		//메뉴 종료 버튼
		menu_backBt.GetComponent<Button>().onClick.AddListener(menu_backBt_click);

		//나가기 버튼
		bt_popup_exit_ok.GetComponent<Button>().onClick.AddListener(menu_backOkBt_click);
		bt_popup_exit_close.GetComponent<Button>().onClick.AddListener(menu_backCloseBt_click);

		//결과확인 버튼
		bt_message_ok.GetComponent<Button>().onClick.AddListener(message_OkBt_click);

		//floor1 나가기 버튼
		bt_floorBack1.GetComponent<Button>().onClick.AddListener(bt_floor_back1);
		bt_floorBack2.GetComponent<Button>().onClick.AddListener(bt_floor_back2);

		//entry_몬스터층
		bt_floorEntry[0].GetComponent<Button>().onClick.AddListener(() => entry_floor_click(1));
		// Each lambda passes a constant, so button k (zero-based) reports floor k+1. bt_floorEntry
		// must hold at least nine buttons.
		bt_floorEntry[1].GetComponent<Button>().onClick.AddListener(() => entry_floor_click(2));
		bt_floorEntry[2].GetComponent<Button>().onClick.AddListener(() => entry_floor_click(3));
		bt_floorEntry[3].GetComponent<Button>().onClick.AddListener(() => entry_floor_click(4));
		bt_floorEntry[4].GetComponent<Button>().onClick.AddListener(() => entry_floor_click(5));
		bt_floorEntry[5].GetComponent<Button>().onClick.AddListener(() => entry_floor_click(6));
		bt_floorEntry[6].GetComponent<Button>().onClick.AddListener(() => entry_floor_click(7));
		bt_floorEntry[7].GetComponent<Button>().onClick.AddListener(() => entry_floor_click(8));
		bt_floorEntry[8].GetComponent<Button>().onClick.AddListener(() => entry_floor_click(9));


		//층수 버튼
		bt_floor2Entry[0].GetComponent<Button>().onClick.AddListener(() => entry_floor2_click(0));
		bt_floor2Entry[1].GetComponent<Button>().onClick.AddListener(() => entry_floor2_click(1));
		bt_floor2Entry[2].GetComponent<Button>().onClick.AddListener(() => entry_floor2_click(2));
		bt_floor2Entry[3].GetComponent<Button>().onClick.AddListener(() => entry_floor2_click(3));
		bt_floor2Entry[4].GetComponent<Button>().onClick.AddListener(() => entry_floor2_click(4));
		bt_floor2Entry[5].GetComponent<Button>().onClick.AddListener(() => entry_floor2_click(5));
		bt_floor2Entry[6].GetComponent<Button>().onClick.AddListener(() => entry_floor2_click(6));
		bt_floor2Entry[7].GetComponent<Button>().onClick.AddListener(() => entry_floor2_click(7));
		bt_floor2Entry[8].GetComponent<Button>().onClick.AddListener(() => entry_floor2_click(8));
		bt_floor2Entry[9].GetComponent<Button>().onClick.AddListener(() => entry_floor2_click(9));

		//단계탭 버튼
		bt_nowTab[0].GetComponent<Button>().onClick.AddListener(() => select_click(1));
		bt_nowTab[1].GetComponent<Button>().onClick.AddListener(() => select_click(2));
		bt_nowTab[2].GetComponent<Button>().onClick.AddListener(() => select_click(3));
		bt_nowTab[3].GetComponent<Button>().onClick.AddListener(() => select_click(4));
		bt_nowTab[4].GetComponent<Button>().onClick.AddListener(() => select_click(5));
		bt_nowTab[5].GetComponent<Button>().onClick.AddListener(() => select_click(6));
		bt_nowTab[6].GetComponent<Button>().onClick.AddListener(() => select_click(7));
		bt_nowTab[7].GetComponent<Button>().onClick.AddListener(() => select_click(8));
		bt_nowTab[8].GetComponent<Button>().onClick.AddListener(() => select_click(9));

		//층단계 변경 버튼
		bt_floor2_left.onClick.AddListener(bt_floor2_left_click);
		bt_floor2_right.onClick.AddListener(bt_floor2_right_click);

		//전면광고 나오는지 확인
		//isInapp - 0 : 광고 나옴
		//isInapp - 1 : 광고 안나옴
		if (ObscuredPrefs.GetInt ("isInapp") == 0) {

			// The integer Range excludes its upper bound, so randNum is 1, 2 or 3, and the ad path
			// runs on about one visit in three.
			int randNum = UnityEngine.Random.Range (1, 4);
			Debug.Log ("보스전메뉴 입장시 광고 random number: " + randNum);
			if (randNum == 1) {
				// The ad is shown only if one is already loaded. A new load is requested right
				// after showing, so a later visit can find one ready.
				if (admob.Instance.interstitial.IsLoaded ()) {
					admob.Instance.interstitial.Show ();
					admob.Instance.interstitial.LoadAd (admob.Instance.request);
					Debug.Log ("광고 안샀으니 전면광고 출력~");
				}
			}
		}
	}

	void Update() {  // On Android check for the escape key and toggle the exit popup
		if(Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape)) {

			// Every escape press closes the first floor window, whatever the popup state. The
			// second floor window is left as it is.
			window_floor1.SetActive (false);

			if (window_popup_exit_open) {   //나가기가 열려있으면
				SoundManager.Instance.PlaySound ("effect_sound_button");
				window_popup_exit_open = false;
				window_popup_exit.SetActive (false);
				// Closing the popup with escape also hides the result message window.
				window_message.SetActive (false);
			} else {
				SoundManager.Instance.PlaySound ("effect_sound_button");
				window_popup_exit_open = true;
				bt_popup_exit_txt.GetComponent<Text> ().text = "메인메뉴로 이동하시겠습니까?";
				window_popup_exit.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Only idx 1 does anything. It stops the menu music and loads scene build index 6. Any other
	/// floor button returns without effect.
	/// </summary>
	public void entry_floor_click(int idx)
	{ 

		if (idx == 1) {

			window_floor1.SetActive (false);
			SoundManager.Instance.PlaySound ("effect_sound_button");
			SoundManager.Instance.StopSound ("bgm_boss_menu");
			SceneManager.LoadScene (6);

		}


	}
		


	//entry_floor2_click :  층수 진입버튼 클릭
	public void entry_floor2_click(int idx)
	{ 
	
		// The floor number is tab*10 + idx, the same number painted on that button's label. Tab 3
		// with idx 2 gives 32, which is allowed while now_stage is 32. idx 3 gives 33 and only
		// logs.
		int chk_floor2_floor = ((win_floor_now_tab2) * 10) + idx;

		if (now_stage >= chk_floor2_floor) {
			Debug.Log ("a: " + chk_floor2_floor);
		} 
		else {
			Debug.Log ("이전 단계를 클리어 해야함.");
		}

	}

	//bt_floor2_left_click :  단계탭 좌우 버튼
	public void bt_floor2_left_click()
	{ 
		SoundManager.Instance.PlaySound ("effect_sound_button");

		// The tab is decremented and then clamped to 1, so pressing left on tab 1 stays there but
		// still repaints.
		win_floor_now_tab2--;

		if (win_floor_now_tab2 < 1)
		{
			win_floor_now_tab2 = 1;
		}

		int floorCnt = 0;

		// The unlocked count on a tab is now_stage - (9 + 10*(tab-1)). The tab-1 branch gives the
		// same value as the general one. For now_stage 32: tab 1 gives 23, clamped to 10; tab 3
		// gives 3; tab 4 gives -7.
		if (win_floor_now_tab2 == 1) {
			floorCnt = now_stage-9;
		} else {
			floorCnt = now_stage-(9+(10*(win_floor_now_tab2-1)));
		}

		if (floorCnt > 10) {
			floorCnt = 10;
		}

		// A negative count becomes 0, so the first loop is skipped and all ten buttons are greyed
		// and blanked.
		if (floorCnt < 1) {  floorCnt = 0; }
		for (int jj = 0; jj < floorCnt; jj++) {
			bt_floor2Entry [jj].image.sprite = spr_entryBt [0];
			// The label is jj + 10*tab, so tab 1 shows 10 to 19 and tab 3 with a count of 3 shows
			// 30, 31 and 32.
			txt_floor2Entry [jj].text = (jj + (10*win_floor_now_tab2)) + "";
		}
		for (int j = floorCnt; j < 10; j++) {
			bt_floor2Entry [j].image.sprite = spr_entryBt [1];
			txt_floor2Entry [j].text = "";
		}

		// The current tab's button gets spr_selectBt[0] and the other eight get spr_selectBt[1].
		for (int t = 0; t < 9; t++) {
			if (win_floor_now_tab2 == t + 1) {
				bt_nowTab [t].image.sprite = spr_selectBt [0];
			} else {
				bt_nowTab [t].image.sprite = spr_selectBt [1];
			}
		}
	}

	//bt_floor2_right_click :  단계탭 좌우 버튼
	public void bt_floor2_right_click()
	{ 

		SoundManager.Instance.PlaySound ("effect_sound_button");

		// The tab is incremented and then clamped to 9, the last of the nine tab buttons. Pressing
		// right on tab 9 still repaints.
		win_floor_now_tab2++;
		if (win_floor_now_tab2 > 9)
		{
			win_floor_now_tab2 = 9;
		}	

		// The repaint below follows the same steps and clamps as bt_floor2_left_click.
		int floorCnt = 0;

		if (win_floor_now_tab2 == 1) {
			floorCnt = now_stage-9;
		} else {
			floorCnt = now_stage-(9+(10*(win_floor_now_tab2-1)));
		}

		if (floorCnt > 10) {
			floorCnt = 10;
		}

		if (floorCnt < 1) {  floorCnt = 0; }
		for (int jj = 0; jj < floorCnt; jj++) {
			bt_floor2Entry [jj].image.sprite = spr_entryBt [0];
			txt_floor2Entry [jj].text = (jj + (10*win_floor_now_tab2)) + "";
		}
		for (int j = floorCnt; j < 10; j++) {
			bt_floor2Entry [j].image.sprite = spr_entryBt [1];
			txt_floor2Entry [j].text = "";
		}


		for (int t = 0; t < 9; t++) {
			if (win_floor_now_tab2 == t + 1) {
				bt_nowTab [t].image.sprite = spr_selectBt [0];
			} else {
				bt_nowTab [t].image.sprite = spr_selectBt [1];
			}
		}
	}

	//select_click :  단계 탭 버튼 선택
	public void select_click(int idx) 
	{	win_floor_now_tab2 = idx;

		// idx is stored without clamping. The listeners in Start only pass 1 to 9. Unlike the
		// arrow handlers, this plays no button sound.
		int floorCnt = 0;

		if (win_floor_now_tab2 == 1) {
			floorCnt = now_stage-9;
		} else {
			floorCnt = now_stage-(9+(10*(win_floor_now_tab2-1)));
		}

		if (floorCnt > 10) {
			floorCnt = 10;
		}

		if (floorCnt < 1) {  floorCnt = 0; }
		for (int jj = 0; jj < floorCnt; jj++) {
			bt_floor2Entry [jj].image.sprite = spr_entryBt [0];
			txt_floor2Entry [jj].text = (jj + (10*win_floor_now_tab2)) + "";
		}
		for (int j = floorCnt; j < 10; j++) {
			bt_floor2Entry [j].image.sprite = spr_entryBt [1];
			txt_floor2Entry [j].text = "";
		}


		for (int t = 0; t < 9; t++) {
			if (win_floor_now_tab2 == t + 1) {
				bt_nowTab [t].image.sprite = spr_selectBt [0];
			} else {
				bt_nowTab [t].image.sprite = spr_selectBt [1];
			}
		}
	}


	public void menu_entryBt_click1() //입장 버튼
	{
		SoundManager.Instance.PlaySound ("effect_sound_button");
		// Opening the window always resets it to tab 1, so the count below uses the tab-1 formula
		// directly.
		win_floor_now_tab2 = 1;
		window_floor2.SetActive (true);

		int floorCnt = now_stage-9;

		if (floorCnt > 10) {
			floorCnt = 10;
		}

		if (floorCnt < 1) {  floorCnt = 0; }
		for (int jj = 0; jj < floorCnt; jj++) {
			bt_floor2Entry [jj].image.sprite = spr_entryBt [0];
			txt_floor2Entry [jj].text = (jj + (10*win_floor_now_tab2)) + "";
		}
		for (int j = floorCnt; j < 10; j++) {
			bt_floor2Entry [j].image.sprite = spr_entryBt [1];
			txt_floor2Entry [j].text = "";
		}

		for (int i = 0; i < 9; i++) {
			if (win_floor_now_tab2 == i + 1) {
				bt_nowTab [i].image.sprite = spr_selectBt [0];
			} else {
				bt_nowTab [i].image.sprite = spr_selectBt [1];
			}
		}
	}

	public void bt_floor_back1() 
	{	//메뉴로 돌아가기
		window_floor1.SetActive (false);

	}

	public void bt_floor_back2() 
	{	//메뉴로 돌아가기
		window_floor2.SetActive (false);
	}

	public void menu_entryBt_click() //입장 버튼
	{ 
		// The first window shows floors 1 to min(now_stage, 9) as enterable buttons labelled by
		// floor number. The remaining buttons are greyed with empty labels. No button sound is
		// played here.
		window_floor1.SetActive (true);

		int floorCnt = now_stage;

		if (floorCnt > 9) {
			floorCnt = 9;
		}

		for (int j = 0; j < floorCnt; j++) {
			bt_floorEntry [j].image.sprite = spr_entryBt [0];
			txt_floorEntry [j].text = (j+1) + "";
		}
		for (int j = floorCnt; j < 9; j++) {
			bt_floorEntry [j].image.sprite = spr_entryBt [1];
			txt_floorEntry [j].text = "";
		}

	}

	public void menu_backBt_click() //메뉴 종료 버튼 
	{
		SoundManager.Instance.PlaySound ("effect_sound_button");
		// Setting the flag makes the next escape press close this popup instead of reopening it.
		window_popup_exit_open = true;
		bt_popup_exit_txt.GetComponent<Text> ().text = "메인메뉴로 이동하시겠습니까?";
		window_popup_exit.SetActive (true);
	}

	public void menu_backOkBt_click() //메뉴 종료 확인
	{
		SoundManager.Instance.PlaySound ("effect_sound_button");
		window_popup_exit_open = false;
		window_popup_exit.SetActive (false);
		SoundManager.Instance.StopSound ("bgm_boss_menu");
		// LoadScene completes only after the current frame, so the PlaySound after it still runs
		// before the switch to build index 2.
		SceneManager.LoadScene (2);
		SoundManager.Instance.PlaySound ("bgm_sound_1");
	}

	public void menu_backCloseBt_click() 
	{	//메뉴로 돌아가기
		SoundManager.Instance.PlaySound ("effect_sound_button");
		window_popup_exit_open = false;
		window_popup_exit.SetActive (false);

	}


	public void message_OkBt_click() //승리 확인버튼
	{
		SoundManager.Instance.PlaySound ("effect_sound_button");
		// The exit flag is cleared here as well, so the next escape press opens the exit popup.
		window_popup_exit_open = false;
		window_message.SetActive (false);

	}



}
