/*
 * Runs a settings panel with two on/off toggles, one for background music and one for a passive
 * effect, plus coupon entry windows. Start publishes the instance through the static setcon, shows
 * one button of each toggle pair based on the string flags saved in ObscuredPrefs, and wires every
 * button to a handler in this class. Coupon redemption runs as a coroutine. It looks the code up
 * on a server and checks that the returned owner matches the stored game ID. It then asks the
 * server to mark the coupon used and applies the reward to GameSystem.gs, allow.aw and the saved
 * prefs. Each toggle handler swaps the visible button, updates the live setting and saves the new
 * flag.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public class setting_control : MonoBehaviour {
	/// <summary>
	/// Each on/off setting is two separate objects. Start and the handlers keep exactly one of each
	/// pair active, and clicking the active one switches the setting to the other state.
	/// </summary>
	public GameObject bgm_bt_on;
	public GameObject bgm_bt_off;
	public GameObject effect_bt_on;
	public GameObject effect_bt_off;
	/// <summary>
	/// coupon_bt opens setting_coupon_box_window. That window's ok button runs coupon_Click and its
	/// cancel button hides it.
	/// </summary>
	public GameObject coupon_bt;
	public GameObject setting_coupon_box_window;
	public GameObject setting_coupon_box_okBt;
	public GameObject setting_coupon_box_cancleBt;
	/// <summary>
	/// In the second set, coupon_bt2 opens alertMessage_window rather than
	/// setting_coupon_box_window2. Its ok handler has an empty body.
	/// </summary>
	public GameObject coupon_bt2;
	public GameObject setting_coupon_box_window2;
	public GameObject setting_coupon_box_okBt2;
	public GameObject setting_coupon_box_cancleBt2;
	/// <summary>
	/// coupon_Click reads the code from txt_input and writes every outcome message to
	/// txt_alert_message.
	/// </summary>
	public Text txt_input;
	public Text txt_alert_message;
	public Text txt_input2;
	public Text txt_alert_message2;

	/// <summary>
	/// Assigned in Start, so it stays null until this component's Start has run. If several
	/// instances exist, the last one to start is the one kept.
	/// </summary>
	public static setting_control setcon;

	public GameObject alertMessage_window;
	public GameObject alertMessage_okBt;

	/// <summary>
	/// These objects are moved to fixed local positions only when a package_noads1 coupon is
	/// redeemed for the first time.
	/// </summary>
	public GameObject moveObj_s;
	public GameObject moveObj_f1;
	public GameObject moveObj_f2;
	public GameObject moveObj_f3;
	public GameObject moveObj_p1;
	public GameObject moveObj_p2;
	public GameObject moveObj_p3;

	/// <summary>
	/// Scratch list rebuilt by the artifact branches. It holds the indices of slots still under the
	/// cap, and only its count is used here.
	/// </summary>
	List<int> ranRange1 = new List<int>();

	/// <summary>
	/// Any stored value other than the exact string "true" shows the off button of that pair.
	/// </summary>
	void Start () {
		setcon = this;
		if (ObscuredPrefs.GetString("isPassiveOn") == "true"){
			setcon.effect_bt_on.SetActive(true);
			setcon.effect_bt_off.SetActive(false);
		}else{
			setcon.effect_bt_on.SetActive(false);
			setcon.effect_bt_off.SetActive(true);
		}
		if (ObscuredPrefs.GetString("isBgmOn") == "true"){
			setcon.bgm_bt_on.SetActive(true);
			setcon.bgm_bt_off.SetActive(false);
		}else{
			setcon.bgm_bt_on.SetActive(false);
			setcon.bgm_bt_off.SetActive(true);
		}
		// Listeners are added once per component. The on button's handler turns the setting off
		// and the off button's handler turns it on, because the visible button shows the current
		// state.
		Button bgm_bt_on_tmp = bgm_bt_on.GetComponent<Button>();
		bgm_bt_on_tmp.onClick.AddListener(bgmOn_bt);
		Button bgm_bt_off_tmp = bgm_bt_off.GetComponent<Button>();
		bgm_bt_off_tmp.onClick.AddListener(bgmOff_bt);
		Button effect_bt_on_tmp = effect_bt_on.GetComponent<Button>();
		effect_bt_on_tmp.onClick.AddListener(effectOn_bt);
		Button effect_bt_off_tmp = effect_bt_off.GetComponent<Button>();
		effect_bt_off_tmp.onClick.AddListener(effectOff_bt);
		Button coupon_bt_tmp = coupon_bt.GetComponent<Button>();
		coupon_bt_tmp.onClick.AddListener(coupon_window_bt_click);
		Button coupon_window_okBt = setting_coupon_box_okBt.GetComponent<Button>();
		coupon_window_okBt.onClick.AddListener(coupon_window_ok_bt_click);
		Button coupon_window_cancleBt = setting_coupon_box_cancleBt.GetComponent<Button>();
		coupon_window_cancleBt.onClick.AddListener(coupon_window_cancle_bt_click);
		Button coupon_bt_tmp2 = coupon_bt2.GetComponent<Button>();
		coupon_bt_tmp2.onClick.AddListener(coupon_window_bt2_click);
		Button coupon_window_okBt2 = setting_coupon_box_okBt2.GetComponent<Button>();
		coupon_window_okBt2.onClick.AddListener(coupon_window_ok_bt2_click);
		Button coupon_window_cancleBt2 = setting_coupon_box_cancleBt2.GetComponent<Button>();
		coupon_window_cancleBt2.onClick.AddListener(coupon_window_cancle_bt2_click);
		Button alertMessage_okBt_tmp = alertMessage_okBt.GetComponent<Button>();
		alertMessage_okBt_tmp.onClick.AddListener(coupon_alert_okBt);
	}


	/// <summary>
	/// Starts the same coroutine as coupon_bt_click. Each click starts a new run.
	/// </summary>
	public void  coupon_window_ok_bt_click (){
		StartCoroutine (coupon_Click ());
	}
	public void  coupon_window_cancle_bt_click (){
		SoundManager.Instance.PlaySound("effect_sound_button");
		setting_coupon_box_window.SetActive(false);
	}
	public void  coupon_window_bt_click (){
		SoundManager.Instance.PlaySound ("effect_sound_button");
		setting_coupon_box_window.SetActive (true);
	}
	/// <summary>
	/// No body, so the second window's ok button has no effect.
	/// </summary>
	public void  coupon_window_ok_bt2_click (){
		
	}
	public void  coupon_window_cancle_bt2_click (){
		SoundManager.Instance.PlaySound ("effect_sound_button");
		setting_coupon_box_window2.SetActive (false);
	}
	/// <summary>
	/// Shows the generic alert window instead of the second coupon window, and logs a fixed message
	/// saying that coupon's use period has ended.
	/// </summary>
	public void  coupon_window_bt2_click (){
		SoundManager.Instance.PlaySound ("effect_sound_alert");
		Debug.Log ("헝그리앱 쿠폰 사용기간이 종료되었습니다.\n 유효기간 : 17.03.21 ~ 17.07.24");
		alertMessage_window.SetActive (true);
	}
	/// <summary>
	/// Hides the alert window opened by coupon_window_bt2_click.
	/// </summary>
	public void  coupon_alert_okBt (){
		SoundManager.Instance.PlaySound ("effect_sound_button");
		alertMessage_window.SetActive (false);
	}
	//쿠폰시스템
	public void coupon_bt_click () {
		StartCoroutine (coupon_Click ());
	}

	/// <summary>
	/// Runs in three stages: look up the code, check ownership, then mark it used and grant the
	/// reward. Every outcome ends with a message in txt_alert_message; the offline, empty-code,
	/// unknown and used cases also play the alert sound.
	/// </summary>
	public IEnumerator coupon_Click () {
		// EscapeUriString percent-encodes characters such as spaces, so "AB CD" becomes "AB%20CD".
		// Reserved characters such as & or = pass through unchanged.
		String couponCode = Uri.EscapeUriString (txt_input.text);
		Debug.Log(couponCode + " 가 입력됨");
		// Only the reachability flag is checked. When it reports no connection, no request is made
		// and the offline message is shown.
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			if (couponCode.Length == 0) {
				txt_alert_message.text = "쿠폰번호를 입력하세요!"; 		
				SoundManager.Instance.PlaySound ("effect_sound_alert");
			} else {
				// Plain GET request. The yield suspends the coroutine until the download finishes.
				WWW couponSelectInfo = new WWW ("http://coupon-server.example/archer_coupon_n_select.php?couponID=" + couponCode);
				yield return couponSelectInfo;
				// The reply is plain text. "false" means the code is unknown, "used" means it was
				// already redeemed, and anything else is read as a comma-separated record.
				if (couponSelectInfo.text == "false") {
					SoundManager.Instance.PlaySound ("effect_sound_alert");
					txt_alert_message.text = "등록되지 않은 쿠폰입니다!";
					Debug.Log ("등록되지 않은 쿠폰입니다!");
				} 
				else if (couponSelectInfo.text == "used") {
					SoundManager.Instance.PlaySound ("effect_sound_alert");
					Debug.Log ("이미 사용한 쿠폰입니다!");
					txt_alert_message.text = "이미 사용한 쿠폰입니다!";
				} 
				else {
					string[] stringSeparators = new string[] {","};
					// Empty entries are dropped, so fields shift left if one is blank. At least
					// four fields are needed, or lines[3] throws and the coroutine stops. Example:
					// "u1,Thanks,dia,100" gives userID "u1", message "Thanks", contents "dia" and
					// amount "100".
					string[] lines = couponSelectInfo.text.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
					String userID = lines [0];
					String message = lines [1];
					String contents = lines [2];
					String amount = lines [3];

					// A mismatch skips the use request and every reward and shows the
					// not-your-coupon message instead.
					String strID = ObscuredPrefs.GetString("gameID");
					if (strID == userID) {
						SoundManager.Instance.PlaySound ("effect_sound_button");
						Debug.Log (message);
						txt_alert_message.text = message;
						// The use request is sent before the reward is granted. Its response is
						// only logged, and the reward below is applied whatever it contains.
						WWW couponRequest = new WWW ("http://coupon-server.example/archer_coupon_use_n.php?couponID=" + couponCode);
						yield return couponRequest;
						Debug.Log ("couponRequest: " + couponRequest);
						// contents selects the reward. amount is read only by the dia, money,
						// art_ss, art_s and package_draon branches. An unlisted contents value
						// grants nothing beyond showing the message.
						if (contents == "dia") {
							Debug.Log("get dia: "+amount +"개");
							// Convert.ToInt32 throws on a non-numeric amount, which stops the
							// coroutine before saving. Example: 50 diamonds plus "100" gives 150,
							// and that value is saved under "diamond".
							GameSystem.gs.diamond = GameSystem.gs.diamond + Convert.ToInt32 (amount);
							ObscuredPrefs.SetInt ("diamond", GameSystem.gs.diamond);
							ObscuredPrefs.Save();
						
						} else if (contents == "money") {
							Debug.Log("get money: "+amount +"원");
							// Money is a long, so it is saved as a string under LongMoney instead
							// of an int pref.
							GameSystem.gs.money = GameSystem.gs.money + long.Parse(amount);
							ObscuredPrefs.SetString ("LongMoney", GameSystem.gs.money + "");
							ObscuredPrefs.Save();

						} else if (contents == "fly") {
							Debug.Log("get fly: ");
							// HasKey guards the unlock, so redeeming a second coupon of the same
							// kind does not call start_fly_autoAllow again. The tank, girl1 and
							// girl2 branches follow the same pattern.
							if (!ObscuredPrefs.HasKey ("isBuyed_fly")) {
								allow.aw.start_fly_autoAllow ();
								ObscuredPrefs.SetInt ("isBuyed_fly", 1);
								ObscuredPrefs.Save();
								
							}
						}
						else if (contents == "tank") {
							Debug.Log("get tank: ");
							if (!ObscuredPrefs.HasKey ("isBuyed_tank")) {
								allow.aw.start_tank_autoAllow ();
								ObscuredPrefs.SetInt ("isBuyed_tank", 1);
								ObscuredPrefs.Save();
							}
						}
						else if (contents == "girl1") {
							Debug.Log("get girl1: ");
							if (!ObscuredPrefs.HasKey ("isBuyed_girl1")) {
								allow.aw.start_girl1 ();
								ObscuredPrefs.SetInt ("isBuyed_girl1", 1);
								ObscuredPrefs.Save();
							}
						}
						else if (contents == "girl2") {
							Debug.Log("get girl2: ");
							if (!ObscuredPrefs.HasKey ("isBuyed_girl2")) {
								allow.aw.start_girl2 ();
								ObscuredPrefs.SetInt ("isBuyed_girl2", 1);
								ObscuredPrefs.Save();
							}
						} else if (contents == "art_ss") {
							Debug.Log("art_ss: ");
							// Adds amount to each of the nine slot counters, then lists the slots
							// still under 50. Example: every slot at 48 plus amount 3 gives 51
							// each, no index is added, and artifact5_isMax is set to 1. Nothing in
							// this class clears that flag.
							ObscuredPrefs.SetInt("artifact5_cnt[0]", ObscuredPrefs.GetInt("artifact5_cnt[0]") + Convert.ToInt32(amount));
							ObscuredPrefs.SetInt("artifact5_cnt[1]", ObscuredPrefs.GetInt("artifact5_cnt[1]") + Convert.ToInt32(amount));
							ObscuredPrefs.SetInt("artifact5_cnt[2]", ObscuredPrefs.GetInt("artifact5_cnt[2]") + Convert.ToInt32(amount));
							ObscuredPrefs.SetInt("artifact5_cnt[3]", ObscuredPrefs.GetInt("artifact5_cnt[3]") + Convert.ToInt32(amount));
							ObscuredPrefs.SetInt("artifact5_cnt[4]", ObscuredPrefs.GetInt("artifact5_cnt[4]") + Convert.ToInt32(amount));
							ObscuredPrefs.SetInt("artifact5_cnt[5]", ObscuredPrefs.GetInt("artifact5_cnt[5]") + Convert.ToInt32(amount));
							ObscuredPrefs.SetInt("artifact5_cnt[6]", ObscuredPrefs.GetInt("artifact5_cnt[6]") + Convert.ToInt32(amount));
							ObscuredPrefs.SetInt("artifact5_cnt[7]", ObscuredPrefs.GetInt("artifact5_cnt[7]") + Convert.ToInt32(amount));
							ObscuredPrefs.SetInt("artifact5_cnt[8]", ObscuredPrefs.GetInt("artifact5_cnt[8]") + Convert.ToInt32(amount));
							ObscuredPrefs.Save();
							int artifact5MaxCnt = 50;
							ranRange1.Clear();					

							if (ObscuredPrefs.GetInt ("artifact5_cnt[0]") < artifact5MaxCnt) {
								ranRange1.Add (0);
							}
							if (ObscuredPrefs.GetInt ("artifact5_cnt[1]") < artifact5MaxCnt) {
								ranRange1.Add (1);
							}
							if (ObscuredPrefs.GetInt ("artifact5_cnt[2]") < artifact5MaxCnt) {
								ranRange1.Add (2);
							}
							if (ObscuredPrefs.GetInt ("artifact5_cnt[3]") < artifact5MaxCnt) {
								ranRange1.Add (3);
							}
							if (ObscuredPrefs.GetInt ("artifact5_cnt[4]") < artifact5MaxCnt) {
								ranRange1.Add (4);
							}
							if (ObscuredPrefs.GetInt ("artifact5_cnt[5]") < artifact5MaxCnt) {
								ranRange1.Add (5);
							}

							if (ObscuredPrefs.GetInt ("artifact5_cnt[6]") < artifact5MaxCnt) {
								ranRange1.Add (6);
							}
							if (ObscuredPrefs.GetInt ("artifact5_cnt[7]") < artifact5MaxCnt) {
								ranRange1.Add (7);

							}
							if (ObscuredPrefs.GetInt ("artifact5_cnt[8]") < artifact5MaxCnt) {

								ranRange1.Add (8);
							}
							if (ranRange1.Count == 0) {
								ObscuredPrefs.SetInt ("artifact5_isMax", 1);
								ObscuredPrefs.Save();
							}
						}
						else if (contents == "art_s") {
							Debug.Log("art_s: ");
							// Same steps as art_ss but for the artifact4 counters with a cap of
							// 35. Example: slots at 30 plus 5 reach 35, which is not below 35, so
							// that slot is left out.
							ObscuredPrefs.SetInt("artifact4_cnt[0]", ObscuredPrefs.GetInt("artifact4_cnt[0]") + Convert.ToInt32(amount));
							ObscuredPrefs.SetInt("artifact4_cnt[1]", ObscuredPrefs.GetInt("artifact4_cnt[1]") + Convert.ToInt32(amount));
							ObscuredPrefs.SetInt("artifact4_cnt[2]", ObscuredPrefs.GetInt("artifact4_cnt[2]") + Convert.ToInt32(amount));
							ObscuredPrefs.SetInt("artifact4_cnt[3]", ObscuredPrefs.GetInt("artifact4_cnt[3]") + Convert.ToInt32(amount));
							ObscuredPrefs.SetInt("artifact4_cnt[4]", ObscuredPrefs.GetInt("artifact4_cnt[4]") + Convert.ToInt32(amount));
							ObscuredPrefs.SetInt("artifact4_cnt[5]", ObscuredPrefs.GetInt("artifact4_cnt[5]") + Convert.ToInt32(amount));
							ObscuredPrefs.SetInt("artifact4_cnt[6]", ObscuredPrefs.GetInt("artifact4_cnt[6]") + Convert.ToInt32(amount));
							ObscuredPrefs.SetInt("artifact4_cnt[7]", ObscuredPrefs.GetInt("artifact4_cnt[7]") + Convert.ToInt32(amount));
							ObscuredPrefs.SetInt("artifact4_cnt[8]", ObscuredPrefs.GetInt("artifact4_cnt[8]") + Convert.ToInt32(amount));
							ObscuredPrefs.Save();
							int artifact4MaxCnt = 35;
							ranRange1.Clear();					

							if (ObscuredPrefs.GetInt ("artifact4_cnt[0]") < artifact4MaxCnt) {
								ranRange1.Add (0);
							}
							if (ObscuredPrefs.GetInt ("artifact4_cnt[1]") < artifact4MaxCnt) {
								ranRange1.Add (1);
							}
							if (ObscuredPrefs.GetInt ("artifact4_cnt[2]") < artifact4MaxCnt) {
								ranRange1.Add (2);
							}
							if (ObscuredPrefs.GetInt ("artifact4_cnt[3]") < artifact4MaxCnt) {
								ranRange1.Add (3);
							}
							if (ObscuredPrefs.GetInt ("artifact4_cnt[4]") < artifact4MaxCnt) {
								ranRange1.Add (4);
							}
							if (ObscuredPrefs.GetInt ("artifact4_cnt[5]") < artifact4MaxCnt) {
								ranRange1.Add (5);
							}
							if (ObscuredPrefs.GetInt ("artifact4_cnt[6]") < artifact4MaxCnt) {
								ranRange1.Add (6);
							}
							if (ObscuredPrefs.GetInt ("artifact4_cnt[7]") < artifact4MaxCnt) {
								ranRange1.Add (7);

							}
							if (ObscuredPrefs.GetInt ("artifact4_cnt[8]") < artifact4MaxCnt) {

								ranRange1.Add (8);
							}
							if (ranRange1.Count == 0) {
								ObscuredPrefs.SetInt ("artifact4_isMax", 1);
								ObscuredPrefs.Save();
							}
						}
						else if (contents == "pvpr111") {
							Debug.Log("pvpr111");
							// The pvpr branches overwrite the levels and archer stats with fixed
							// presets rather than adding to them, and they ignore amount.
							ObscuredPrefs.SetInt ("pvp_intNowLv1", 15);
							ObscuredPrefs.SetInt ("pvp_intNowLv2", 10);
							ObscuredPrefs.SetInt ("pvp_intNowLv3", 10);
							ObscuredPrefs.SetInt ("pvp_intNowLv4", 10);
							ObscuredPrefs.SetInt ("pvp_intNowLv5", 10);
							ObscuredPrefs.SetInt ("pvp_intNowLv6", 15);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv1", 3);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv2", 2);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv3", 2);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv4", 2);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv5", 2);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv6", 3);
							
							ObscuredPrefs.SetFloat ("arhcer_HP_max", 33000);
							ObscuredPrefs.SetInt ("arhcer_def_max", 2100);
							ObscuredPrefs.SetFloat ("arhcer_atk_apeed", 0.8f);
							ObscuredPrefs.SetInt ("arhcer_atk_avoid", 28);
							ObscuredPrefs.SetInt ("arhcer_pass", 2100);
							ObscuredPrefs.SetInt ("arhcer_attack", 4950);
							ObscuredPrefs.Save();
						}
						else if (contents == "pvpr135") {
							Debug.Log("pvpr102");
							// Preset with lower level and stat values than pvpr111. Note that its
							// log line prints a different label from its contents value.
							ObscuredPrefs.SetInt ("pvp_intNowLv1", 10);
							ObscuredPrefs.SetInt ("pvp_intNowLv2", 10);
							ObscuredPrefs.SetInt ("pvp_intNowLv3", 10);
							ObscuredPrefs.SetInt ("pvp_intNowLv4", 5);
							ObscuredPrefs.SetInt ("pvp_intNowLv5", 10);
							ObscuredPrefs.SetInt ("pvp_intNowLv6", 14);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv1", 2);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv2", 2);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv3", 2);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv4", 1);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv5", 2);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv6", 3);
							
							ObscuredPrefs.SetFloat ("arhcer_HP_max", 21500);
							ObscuredPrefs.SetInt ("arhcer_def_max", 2100);
							ObscuredPrefs.SetFloat ("arhcer_atk_apeed", 0.8f);
							ObscuredPrefs.SetInt ("arhcer_atk_avoid", 18);
							ObscuredPrefs.SetInt ("arhcer_pass", 2100);
							ObscuredPrefs.SetInt ("arhcer_attack", 4650);
							ObscuredPrefs.Save();
						}
						else if (contents == "pvpr000") {
							Debug.Log("pvpr000");
							// Highest preset: every level is set to 25 and every rev level to 5.
							ObscuredPrefs.SetInt ("pvp_intNowLv1", 25);
							ObscuredPrefs.SetInt ("pvp_intNowLv2", 25);
							ObscuredPrefs.SetInt ("pvp_intNowLv3", 25);
							ObscuredPrefs.SetInt ("pvp_intNowLv4", 25);
							ObscuredPrefs.SetInt ("pvp_intNowLv5", 25);
							ObscuredPrefs.SetInt ("pvp_intNowLv6", 25);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv1", 5);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv2", 5);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv3", 5);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv4", 5);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv5", 5);
							ObscuredPrefs.SetInt ("pvp_intNowRevLv6", 5);
							
							ObscuredPrefs.SetFloat ("arhcer_HP_max", 80500);
							ObscuredPrefs.SetInt ("arhcer_def_max", 8000);
							ObscuredPrefs.SetFloat ("arhcer_atk_apeed", 0.6f);
							ObscuredPrefs.SetInt ("arhcer_atk_avoid", 60);
							ObscuredPrefs.SetInt ("arhcer_pass", 8000);
							ObscuredPrefs.SetInt ("arhcer_attack", 12000);
							ObscuredPrefs.Save();
						}
							
						else if (contents == "package_speacial1") {
							// The package branches add a fixed 200000000 money and 3000 diamonds
							// on every redemption. Only the one-time unlock is guarded by HasKey.
							Debug.Log("package_speacial1");
							if (!ObscuredPrefs.HasKey ("isBuyed_autoAllow")) {
								allow.aw.autoAllowInapp ();
								ObscuredPrefs.SetInt ("isBuyed_autoAllow", 1);
							}
							GameSystem.gs.money = GameSystem.gs.money + 200000000;
							ObscuredPrefs.SetString ("LongMoney", GameSystem.gs.money + "");
							GameSystem.gs.diamond = GameSystem.gs.diamond + 3000;
							ObscuredPrefs.SetInt ("diamond", GameSystem.gs.diamond);
						}
						else if (contents == "package_speacial2") {
							Debug.Log("package_speacial2");
							// Sets the speed flag without a HasKey check, so repeated redemptions
							// just set it to 1 again.
							ObscuredPrefs.SetInt ("isBuyed_spdEnhence", 1);
							GameSystem.gs.money = GameSystem.gs.money + 200000000;
							ObscuredPrefs.SetString ("LongMoney", GameSystem.gs.money + "");
							GameSystem.gs.diamond = GameSystem.gs.diamond + 3000;
							ObscuredPrefs.SetInt ("diamond", GameSystem.gs.diamond);
						}
						else if (contents == "package_noads1") {
							Debug.Log("광고제거 1");
							if (!ObscuredPrefs.HasKey ("isBuyed_noads1")) {
								ObscuredPrefs.SetInt ("isBuyed_noads1", 1);
								// Only on the first redemption, the banner is hidden and the
								// listed objects are moved to fixed local positions.
								admob.Instance.bannerView.Hide();
								moveObj_s.GetComponent<RectTransform>().localPosition = new Vector3(-575f,-301f,177f);
								moveObj_f1.GetComponent<RectTransform>().localPosition = new Vector3(-417f,283f,0f);
								moveObj_f2.GetComponent<RectTransform>().localPosition = new Vector3(-277f,283f,0f);
								moveObj_f3.GetComponent<RectTransform>().localPosition = new Vector3(-137f,283f,0f);
								moveObj_p1.GetComponent<RectTransform>().localPosition = new Vector3(-561f,-412f,177f);
								moveObj_p2.GetComponent<RectTransform>().localPosition = new Vector3(-413f,-412f,177f);
								moveObj_p3.GetComponent<RectTransform>().localPosition = new Vector3(-262f,-412f,177f);

							
							}
							GameSystem.gs.money = GameSystem.gs.money + 200000000;
							ObscuredPrefs.SetString ("LongMoney", GameSystem.gs.money + "");
							GameSystem.gs.diamond = GameSystem.gs.diamond + 3000;
							ObscuredPrefs.SetInt ("diamond", GameSystem.gs.diamond);
							ObscuredPrefs.Save();
						}
						else if (contents == "package_noads2") {
							Debug.Log("광고제거 2");
							// Only records the flag. Unlike package_noads1, it does not hide the
							// banner or move any object.
							if (!ObscuredPrefs.HasKey ("isBuyed_noads2")) {
								ObscuredPrefs.SetInt ("isBuyed_noads2", 1);
							}
							GameSystem.gs.money = GameSystem.gs.money + 200000000;
							ObscuredPrefs.SetString ("LongMoney", GameSystem.gs.money + "");
							GameSystem.gs.diamond = GameSystem.gs.diamond + 3000;
							ObscuredPrefs.SetInt ("diamond", GameSystem.gs.diamond);
							ObscuredPrefs.Save();
						}
						else if (contents == "package_draon") {
							Debug.Log("dragon_package: +"+ Convert.ToInt32(amount));
							// Adds amount to the pet count, then clamps it to 10. Example: 8 plus
							// "5" gives 13, which is saved as 10.
							ObscuredPrefs.SetInt("pet1_cnt", ObscuredPrefs.GetInt("pet1_cnt")+Convert.ToInt32(amount));
							if(ObscuredPrefs.GetInt("pet1_cnt")>10){
								ObscuredPrefs.SetInt("pet1_cnt", 10);
							}
							ObscuredPrefs.Save();
						}
					} else {
						// Reached when the record's owner differs from the stored gameID. No use
						// request is sent.
						SoundManager.Instance.PlaySound ("effect_sound_alert");
						Debug.Log (strID + " 님의 쿠폰이 아닙니다.");
						txt_alert_message.text = strID + " 님의 쿠폰이 아닙니다.";
					}
					// Logged for every record reply, whether or not the owner matched.
					Debug.Log ("userID: " + userID + ", message: " + message + ", contents: " + contents + ", amount: " + amount);
				}
			}
		} else {
			// Offline branch: no request is made and txt_input is not read further.
			SoundManager.Instance.PlaySound("effect_sound_alert");
			Debug.Log("인터넷 연결 상태를 확인해 주세요.");
			txt_alert_message.text = "인터넷 연결 상태를 확인해 주세요.";
		}
	}
	/// <summary>
	/// Clicking the visible on button mutes all sound through SoundAllMute, not only the music, and
	/// saves "false".
	/// </summary>
	public void bgmOn_bt () {
		bgm_bt_on.SetActive(false);
		bgm_bt_off.SetActive(true);
		SoundManager.Instance.SoundAllMute();
		ObscuredPrefs.SetString("isBgmOn", "false");
		ObscuredPrefs.Save();
	}
	/// <summary>
	/// Reverses bgmOn_bt: turns all sound back on and saves "true", so the next Start shows the on
	/// button.
	/// </summary>
	public void bgmOff_bt () {
		bgm_bt_on.SetActive(true);
		bgm_bt_off.SetActive(false);
		SoundManager.Instance.SoundAllOn();
		ObscuredPrefs.SetString("isBgmOn", "true");
		ObscuredPrefs.Save();
	}
	/// <summary>
	/// Updates both the saved flag and the live allow.aw.isPassiveOn, so the change takes effect
	/// immediately and is kept after a restart.
	/// </summary>
	public void effectOn_bt () {
		ObscuredPrefs.SetString("isPassiveOn", "false");
		ObscuredPrefs.Save();
		effect_bt_on.SetActive(false);
		effect_bt_off.SetActive(true);
		allow.aw.isPassiveOn = false;
	}
	/// <summary>
	/// Mirror of effectOn_bt: saves "true", shows the on button and sets allow.aw.isPassiveOn to
	/// true.
	/// </summary>
	public void effectOff_bt () {
		ObscuredPrefs.SetString("isPassiveOn", "true");
		ObscuredPrefs.Save();
		effect_bt_on.SetActive(true);
		effect_bt_off.SetActive(false);
		allow.aw.isPassiveOn = true;
	}
}
