/*
 * Runs the main game screen. Start arranges purchase-dependent buttons, then loads or seeds saved
 * state from ObscuredPrefs: missions, money, diamonds, equipment indexes, critical stats and the
 * passive toggle. It then starts a mission check that repeats every second. Update shows money and
 * diamonds with group separators and writes both back to prefs every frame. It also routes the
 * Android back key across the exit popup and other scripts' windows, and opens at most one package
 * offer whenever the isPackagePopupFirst pref is 1, then resets that pref to 0. The static gs
 * field gives other scripts this instance once Start has run, and mission_Chk turns counters that
 * reach their maximums into "true" completion flags.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using UnityEngine.Advertisements;
using CodeStage.AntiCheat.ObscuredTypes;

public class GameSystem : MonoBehaviour {

    /// <summary>
    /// Both objects carry Text components whose text Update overwrites every frame with the
    /// formatted money and diamond values.
    /// </summary>
    public GameObject moneyObj;
    public GameObject diaObj;
    public GameObject bt_popup_exit_ok, bt_popup_exit_close;
    /// <summary>
    /// Money is stored under "LongMoney" as a decimal string rather than an int pref, and Start
    /// parses it back with long.Parse.
    /// </summary>
    public ObscuredLong money=0L;
    public ObscuredInt diamond = 0;
    /// <summary>
    /// Display strings rebuilt every frame in Update from money and diamond; "0" is only the value
    /// before the first frame.
    /// </summary>
    string strMoney = "0";
    string strDia = "0";

    /// <summary>
    /// Defaults of 1 and 100 apply only until Start runs; Start then loads both from prefs, or
    /// writes these same defaults when the keys are missing.
    /// </summary>
    public ObscuredInt critical_prob=1;
    public ObscuredInt critical_damage = 100;

    public GameObject window_popup_exit;
    /// <summary>
    /// The Escape handler decides whether to open or close the exit popup from this flag, not from
    /// the window's active state, so every SetActive on window_popup_exit must update this flag
    /// too.
    /// </summary>
    public bool window_popup_exit_open;
    /// <summary>
    /// Assigned in Start, so it stays unset for any code that reads it before this component's
    /// Start has run.
    /// </summary>
    public static GameSystem gs;

    public ObscuredInt gs_allow_Lv;
    public ObscuredInt gs_archer_effect_Lv;
    public GameObject dragonBt;
    public GameObject dragonBt2;
    public GameObject eventBt;

    public bool CollectionWindowisFirst;

    /// <summary>
    /// Thresholds compared against mission_cnt_now1 to 12 in mission_Chk; Start assigns these
    /// values again, so the numbers written in code win over any values set in the Inspector.
    /// </summary>
    public ObscuredInt mission1_cnt_max = 1000;
    public ObscuredInt mission2_cnt_max = 5000;
    public ObscuredInt mission3_cnt_max = 10;
    public ObscuredInt mission4_cnt_max = 10;
    public ObscuredInt mission5_cnt_max = 1;
    public ObscuredInt mission6_cnt_max = 10;
    public ObscuredInt mission7_cnt_max = 1;
    public ObscuredInt mission8_cnt_max = 1;
    public ObscuredInt mission9_cnt_max = 100;
    public ObscuredInt mission10_cnt_max = 500;
    public ObscuredInt mission11_cnt_max = 1;
    public ObscuredInt mission12_cnt_max = 1;

	/// <summary>
	/// Counters loaded from prefs in Start. Each mission_Chk pass writes counters 1 to 8, 11 and 12
	/// back from these fields.
	/// </summary>
	public ObscuredInt mission_cnt_now1;
	public ObscuredInt mission_cnt_now2;
	public ObscuredInt mission_cnt_now3;
	public ObscuredInt mission_cnt_now4;
	public ObscuredInt mission_cnt_now5;
	public ObscuredInt mission_cnt_now6;
	public ObscuredInt mission_cnt_now7;
	public ObscuredInt mission_cnt_now8;
	public ObscuredInt mission_cnt_now9;
	public ObscuredInt mission_cnt_now10;
	public ObscuredInt mission_cnt_now11;
	public ObscuredInt mission_cnt_now12;

	/// <summary>
	/// Twelve strings holding "true" or "false"; index i belongs to mission i+1, so index 8 pairs
	/// with mission_cnt_now9 and mission9_cnt_max.
	/// </summary>
	public string[] isCompleted_Mission;
	public GameObject alert_mark1;
	/// <summary>
	/// Shown whenever any entry of isCompleted_Mission is "true", both after loading in Start and
	/// on every mission_Chk pass.
	/// </summary>
	public GameObject alert_mark2;
    int stonCnt1_1,stonCnt1_2,stonCnt1_3,stonCnt2_1,stonCnt2_2,stonCnt2_3;

    /// <summary>
    /// Offer windows that Update may activate, at most one per package-offer pass; this class never
    /// hides them again.
    /// </summary>
    public GameObject package_win1;
    public GameObject package_win2;
    public GameObject package_win_special;
    public GameObject package_win_pvp;
    public GameObject package_win_pvp2;
    public GameObject package_win_noads;
    public GameObject package_win_dragon;
    public GameObject package_win_dragon2;
    public GameObject package_win_event;

    /// <summary>
    /// Start moves these elements to one of two layouts, depending on whether the isBuyed_noads1
    /// key exists.
    /// </summary>
    public GameObject moveObj_s,moveObj_f1,moveObj_f2,moveObj_f3,moveObj_p1,moveObj_p2,moveObj_p3,moveObj_p4,moveObj_p4_2;
    public GameObject noads_bt,noads_bt2;

    // Use this for initialization
    void Start () {

        // Owning either pvp purchase swaps moveObj_p4 for its alternate moveObj_p4_2. Without
        // either purchase, moveObj_p4_2 keeps whatever active state the scene gives it.
        if(ObscuredPrefs.HasKey("isBuyed_pvp2")||ObscuredPrefs.HasKey("isBuyed_pvp1")){
            moveObj_p4.SetActive(false);
            moveObj_p4_2.SetActive(true);
        }else{
            moveObj_p4.SetActive(true);
        }
        // Runs after the swap above so it can override it: owning isBuyed_2pvp2 hides both
        // variants whatever the earlier result was.
        if(ObscuredPrefs.HasKey("isBuyed_2pvp2")){
            moveObj_p4.SetActive(false);
            moveObj_p4_2.SetActive(false);
        }

        if(ObscuredPrefs.HasKey("isBuyed_noads1")){//광고제거버전
            // When both ad-removal purchases exist, the second button replaces the first; with
            // only noads1, the first button stays.
            if(ObscuredPrefs.HasKey("isBuyed_noads2")){
                noads_bt.SetActive(false);
                noads_bt2.SetActive(true);
            }else{
                noads_bt.SetActive(true);
                noads_bt2.SetActive(false);
            }


            // Each element in this layout sits 90 units higher than in the other branch, with x
            // unchanged. For example, moveObj_s is at y -301 against -391, and moveObj_f1 is at y
            // 283 against 193.
            moveObj_s.GetComponent<RectTransform>().localPosition = new Vector3(-575,-301,177);
            moveObj_f1.GetComponent<RectTransform>().localPosition = new Vector3(-417,283,0);
            moveObj_f2.GetComponent<RectTransform>().localPosition = new Vector3(-277,283,0);
            moveObj_f3.GetComponent<RectTransform>().localPosition = new Vector3(-137,283,0);
            moveObj_p1.GetComponent<RectTransform>().localPosition = new Vector3(-561,-412,177);
            moveObj_p2.GetComponent<RectTransform>().localPosition = new Vector3(-413,-412,177);
            moveObj_p3.GetComponent<RectTransform>().localPosition = new Vector3(-262,-412,177);

            // Only the p4 variant chosen by the purchase check is moved; the other keeps its scene
            // position.
            if(ObscuredPrefs.HasKey("isBuyed_pvp2")||ObscuredPrefs.HasKey("isBuyed_pvp1")){
                moveObj_p4_2.GetComponent<RectTransform>().localPosition = new Vector3(-111,-412,177);
            }else{
                moveObj_p4.GetComponent<RectTransform>().localPosition = new Vector3(-111,-412,177);
            }

        }else{//일반버전
            noads_bt.SetActive(true);
            noads_bt2.SetActive(false);

            moveObj_s.GetComponent<RectTransform>().localPosition = new Vector3(-575,-391,177);
            moveObj_f1.GetComponent<RectTransform>().localPosition = new Vector3(-417,193,0);
            moveObj_f2.GetComponent<RectTransform>().localPosition = new Vector3(-277,193,0);
            moveObj_f3.GetComponent<RectTransform>().localPosition = new Vector3(-137,193,0);
            moveObj_p1.GetComponent<RectTransform>().localPosition = new Vector3(-561,-502,177);
            moveObj_p2.GetComponent<RectTransform>().localPosition = new Vector3(-413,-502,177);
            moveObj_p3.GetComponent<RectTransform>().localPosition = new Vector3(-262,-502,177);

            if(ObscuredPrefs.HasKey("isBuyed_pvp2")||ObscuredPrefs.HasKey("isBuyed_pvp1")){
                moveObj_p4_2.GetComponent<RectTransform>().localPosition = new Vector3(-111,-502,177);
            }else{
                moveObj_p4.GetComponent<RectTransform>().localPosition = new Vector3(-111,-502,177);
            }

        }


        // Public ObscuredInt fields receive serialized Inspector values before Start, so these
        // assignments make the code's thresholds the ones mission_Chk uses.
        mission1_cnt_max = 1000;
        mission2_cnt_max = 5000;
        mission3_cnt_max = 10;
        mission4_cnt_max = 10;
        mission5_cnt_max = 1;
        mission6_cnt_max = 10;
        mission7_cnt_max = 1;
        mission8_cnt_max = 1;
        mission9_cnt_max = 100;
        mission10_cnt_max = 500;
        mission11_cnt_max = 1;
        mission12_cnt_max = 1;

		

		// Hidden first so it appears only if a loaded flag below turns out to be "true".
		alert_mark2.SetActive(false);
        		
        SoundManager.Instance.StopSound("bgm_sound_1");
        SoundManager.Instance.PlaySound("bgm_sound_2");

        CollectionWindowisFirst = false;
        // Must come before the critical-stat loading below, which writes through gs rather than
        // through this.
        gs = this;
        // Start runs once per component, so each exit-popup button gets exactly one listener from
        // here.
        bt_popup_exit_ok.GetComponent<Button>().onClick.AddListener(exit_popup_ok);
        bt_popup_exit_close.GetComponent<Button>().onClick.AddListener(exit_popup_cancle);

        // Must exist before mission_Chk is started. StartCoroutine runs the coroutine body at once
        // up to its first yield, and that body indexes this array.
        isCompleted_Mission = new string[12];

        // Only key [0] is tested, as the marker for the whole set of twelve; if it exists, all
        // twelve are read.
        if (ObscuredPrefs.HasKey("isCompleted_Mission[0]")){
            isCompleted_Mission[0] = ObscuredPrefs.GetString("isCompleted_Mission[0]");
            isCompleted_Mission[1] = ObscuredPrefs.GetString("isCompleted_Mission[1]");
            isCompleted_Mission[2] = ObscuredPrefs.GetString("isCompleted_Mission[2]");
            isCompleted_Mission[3] = ObscuredPrefs.GetString("isCompleted_Mission[3]");
            isCompleted_Mission[4] = ObscuredPrefs.GetString("isCompleted_Mission[4]");
            isCompleted_Mission[5] = ObscuredPrefs.GetString("isCompleted_Mission[5]");
            isCompleted_Mission[6] = ObscuredPrefs.GetString("isCompleted_Mission[6]");
            isCompleted_Mission[7] = ObscuredPrefs.GetString("isCompleted_Mission[7]");
            isCompleted_Mission[8] = ObscuredPrefs.GetString("isCompleted_Mission[8]");
            isCompleted_Mission[9] = ObscuredPrefs.GetString("isCompleted_Mission[9]");
            isCompleted_Mission[10] = ObscuredPrefs.GetString("isCompleted_Mission[10]");
            isCompleted_Mission[11] = ObscuredPrefs.GetString("isCompleted_Mission[11]");

            for(int i=0; i<12; i++){
                if(isCompleted_Mission[i]=="true"){
                    alert_mark2.SetActive(true);
                }
            }

        }else{
            // On first run all twelve flags are written as "false" and saved, then read back, so
            // the array always mirrors what is in storage.
            ObscuredPrefs.SetString("isCompleted_Mission[0]","false");
            ObscuredPrefs.SetString("isCompleted_Mission[1]","false");
            ObscuredPrefs.SetString("isCompleted_Mission[2]","false");
            ObscuredPrefs.SetString("isCompleted_Mission[3]","false");
            ObscuredPrefs.SetString("isCompleted_Mission[4]","false");
            ObscuredPrefs.SetString("isCompleted_Mission[5]","false");
            ObscuredPrefs.SetString("isCompleted_Mission[6]","false");
            ObscuredPrefs.SetString("isCompleted_Mission[7]","false");
            ObscuredPrefs.SetString("isCompleted_Mission[8]","false");
            ObscuredPrefs.SetString("isCompleted_Mission[9]","false");
            ObscuredPrefs.SetString("isCompleted_Mission[10]","false");
            ObscuredPrefs.SetString("isCompleted_Mission[11]","false");
            ObscuredPrefs.Save();

            isCompleted_Mission[0] = ObscuredPrefs.GetString("isCompleted_Mission[0]");
            isCompleted_Mission[1] = ObscuredPrefs.GetString("isCompleted_Mission[1]");
            isCompleted_Mission[2] = ObscuredPrefs.GetString("isCompleted_Mission[2]");
            isCompleted_Mission[3] = ObscuredPrefs.GetString("isCompleted_Mission[3]");
            isCompleted_Mission[4] = ObscuredPrefs.GetString("isCompleted_Mission[4]");
            isCompleted_Mission[5] = ObscuredPrefs.GetString("isCompleted_Mission[5]");
            isCompleted_Mission[6] = ObscuredPrefs.GetString("isCompleted_Mission[6]");
            isCompleted_Mission[7] = ObscuredPrefs.GetString("isCompleted_Mission[7]");
            isCompleted_Mission[8] = ObscuredPrefs.GetString("isCompleted_Mission[8]");
            isCompleted_Mission[9] = ObscuredPrefs.GetString("isCompleted_Mission[9]");
            isCompleted_Mission[10] = ObscuredPrefs.GetString("isCompleted_Mission[10]");
            isCompleted_Mission[11] = ObscuredPrefs.GetString("isCompleted_Mission[11]");
        }


        // mission_cnt_now1 is the marker for all twelve counters, following the same
        // seed-then-read pattern as the completion flags.
        if(ObscuredPrefs.HasKey("mission_cnt_now1")){
            mission_cnt_now1 = ObscuredPrefs.GetInt("mission_cnt_now1");
            mission_cnt_now2 = ObscuredPrefs.GetInt("mission_cnt_now2");
            mission_cnt_now3 = ObscuredPrefs.GetInt("mission_cnt_now3");
            mission_cnt_now4 = ObscuredPrefs.GetInt("mission_cnt_now4");
            mission_cnt_now5 = ObscuredPrefs.GetInt("mission_cnt_now5");
            mission_cnt_now6 = ObscuredPrefs.GetInt("mission_cnt_now6");
            mission_cnt_now7 = ObscuredPrefs.GetInt("mission_cnt_now7");
            mission_cnt_now8 = ObscuredPrefs.GetInt("mission_cnt_now8");
            mission_cnt_now9 = ObscuredPrefs.GetInt("mission_cnt_now9");
            mission_cnt_now10 = ObscuredPrefs.GetInt("mission_cnt_now10");
            mission_cnt_now11 = ObscuredPrefs.GetInt("mission_cnt_now11");
            mission_cnt_now12 = ObscuredPrefs.GetInt("mission_cnt_now12");
        }else{
            ObscuredPrefs.SetInt("mission_cnt_now1",0);
            ObscuredPrefs.SetInt("mission_cnt_now2",0);
            ObscuredPrefs.SetInt("mission_cnt_now3",0);
            ObscuredPrefs.SetInt("mission_cnt_now4",0);
            ObscuredPrefs.SetInt("mission_cnt_now5",0);
            ObscuredPrefs.SetInt("mission_cnt_now6",0);
            ObscuredPrefs.SetInt("mission_cnt_now7",0);
            ObscuredPrefs.SetInt("mission_cnt_now8",0);
            ObscuredPrefs.SetInt("mission_cnt_now9",0);
            ObscuredPrefs.SetInt("mission_cnt_now10",0);
            ObscuredPrefs.SetInt("mission_cnt_now11",0);
            ObscuredPrefs.SetInt("mission_cnt_now12",0);
            ObscuredPrefs.Save();

            mission_cnt_now1 = ObscuredPrefs.GetInt("mission_cnt_now1");
            mission_cnt_now2 = ObscuredPrefs.GetInt("mission_cnt_now2");
            mission_cnt_now3 = ObscuredPrefs.GetInt("mission_cnt_now3");
            mission_cnt_now4 = ObscuredPrefs.GetInt("mission_cnt_now4");
            mission_cnt_now5 = ObscuredPrefs.GetInt("mission_cnt_now5");
            mission_cnt_now6 = ObscuredPrefs.GetInt("mission_cnt_now6");
            mission_cnt_now7 = ObscuredPrefs.GetInt("mission_cnt_now7");
            mission_cnt_now8 = ObscuredPrefs.GetInt("mission_cnt_now8");
            mission_cnt_now9 = ObscuredPrefs.GetInt("mission_cnt_now9");
            mission_cnt_now10 = ObscuredPrefs.GetInt("mission_cnt_now10");
            mission_cnt_now11 = ObscuredPrefs.GetInt("mission_cnt_now11");
            mission_cnt_now12 = ObscuredPrefs.GetInt("mission_cnt_now12");
        }

        // Started only after the flags and counters are loaded, because its first pass runs
        // synchronously inside this call and reads both.
        StartCoroutine(mission_Chk());


        // A stored value that is not an integer string makes long.Parse throw. When the key is
        // missing, the current money is saved as a string (0 unless set in the Inspector).
        if (ObscuredPrefs.HasKey("LongMoney")){
            money = long.Parse(ObscuredPrefs.GetString("LongMoney"));
        }else{
            ObscuredPrefs.SetString("LongMoney",money+string.Empty);
            ObscuredPrefs.Save();
        }

        // When the key is missing, the current diamond value is saved as the starting pref.
        if (ObscuredPrefs.HasKey("diamond")){
            diamond = ObscuredPrefs.GetInt("diamond");
        }else{
            ObscuredPrefs.SetInt("diamond",diamond);
            ObscuredPrefs.Save();
        }


        // These assignments go to int_manLv_index and int_allowLv_index on allow.aw; index 0 is
        // used when no equipped value has been saved.
        if (ObscuredPrefs.HasKey("archerPassive_equip")){
            allow.aw.int_manLv_index = ObscuredPrefs.GetInt("archerPassive_equip");
        }else{
            allow.aw.int_manLv_index = 0;
        }

        if (ObscuredPrefs.HasKey("allow_equip")){
            allow.aw.int_allowLv_index = ObscuredPrefs.GetInt("allow_equip");
            // The saved index selects the sprite directly, so allow_equip = 2 shows spr_allow[2].
            // An index outside the array throws.
            allow.aw.imageAllow.GetComponent<SpriteRenderer>().sprite = allow.aw.spr_allow[allow.aw.int_allowLv_index];
        }else{
            allow.aw.int_allowLv_index = 0;
            allow.aw.imageAllow.GetComponent<SpriteRenderer>().sprite = allow.aw.spr_allow[allow.aw.int_allowLv_index];
        }


	// critical ----------------------
        if (ObscuredPrefs.HasKey("critical_prob")){
            // gs is this instance at this point, so these lines set this object's own critical
            // fields.
            gs.critical_prob = ObscuredPrefs.GetInt("critical_prob");
        }else{
            gs.critical_prob = 1;
            ObscuredPrefs.SetInt("critical_prob",1);
            ObscuredPrefs.Save();
        }
        if (ObscuredPrefs.HasKey("critical_damage")){
            gs.critical_damage = ObscuredPrefs.GetInt("critical_damage");
        }else{
            gs.critical_damage = 100;
            ObscuredPrefs.SetInt("critical_damage",gs.critical_damage);
            ObscuredPrefs.Save();
        }
	//---------------------------------
	
        if (!ObscuredPrefs.HasKey ("archerPassive_Lv")) {
            ObscuredPrefs.SetInt ("archerPassive_Lv", 1);
            ObscuredPrefs.Save();
        }

        if (!ObscuredPrefs.HasKey ("allow_Lv")) {
            ObscuredPrefs.SetInt ("allow_Lv", 1);
            ObscuredPrefs.Save();
        }

	//난전효과 -----------------------
        if(ObscuredPrefs.HasKey("isPassiveOn")){
            if(ObscuredPrefs.GetString("isPassiveOn")=="true"){
                allow.aw.isPassiveOn = true;
            }else{
                allow.aw.isPassiveOn = false;
            }
        }else{
            ObscuredPrefs.SetString("isPassiveOn","true");
            ObscuredPrefs.Save();
            allow.aw.isPassiveOn=true;
        }
        if(ObscuredPrefs.HasKey("isPassiveOn")){
            if(ObscuredPrefs.GetString("isPassiveOn")=="true"){
                allow.aw.isPassiveOn = true;
            }else{
                allow.aw.isPassiveOn = false;
            }
        }else{
            ObscuredPrefs.SetString("isPassiveOn","true");
            ObscuredPrefs.Save();
            allow.aw.isPassiveOn=true;
        }
		
		//--------------------------------
        

        

        
        if (!ObscuredPrefs.HasKey ("enhence_dia1_cnt")) {
            ObscuredPrefs.SetInt ("enhence_dia1_cnt", 0);
            ObscuredPrefs.SetInt ("enhence_dia2_cnt", 0);
            ObscuredPrefs.SetInt ("enhence_dia3_cnt", 0);
            ObscuredPrefs.SetInt ("rev_dia1_cnt", 0);
            ObscuredPrefs.SetInt ("rev_dia2_cnt", 0);
            ObscuredPrefs.SetInt ("rev_dia3_cnt", 0);
            ObscuredPrefs.Save ();
        }


        // With isInapp 30000 and pet1_cnt 3, dragonBt shows and dragonBt2 hides. With pet1_cnt 10
        // and pet1_2_cnt 4, dragonBt hides and dragonBt2 shows. With isInapp 29999, dragonBt hides
        // and dragonBt2 keeps its scene state. GetInt returns 0 for missing keys.
        if (ObscuredPrefs.GetInt ("isInapp") >= 30000 && ObscuredPrefs.GetInt ("pet1_cnt") < 10) {
            dragonBt2.SetActive (false);
            dragonBt.SetActive (true);
        } else {
            dragonBt.SetActive (false);

            if (ObscuredPrefs.GetInt ("isInapp") >= 30000 && ObscuredPrefs.GetInt ("pet1_2_cnt") < 10) {
                dragonBt2.SetActive (true);
            }
        }

				// Activated unconditionally on every Start.
				eventBt.SetActive (true);

    }//start---

    /// <summary>
    /// StartCoroutine runs rankUpdate up to its first yield before Application.Quit is requested.
    /// </summary>
    void exit_popup_ok(){

        StartCoroutine(buttonClick.bc.rankUpdate());
        Application.Quit();

    }
    /// <summary>
    /// Hides the exit popup and clears the flag together, keeping the Escape toggle in step with
    /// what is on screen.
    /// </summary>
    void exit_popup_cancle(){
        window_popup_exit.SetActive(false);
        window_popup_exit_open = false;
    }

    // Update is called once per frame
    void Update () {
        // The custom format "#,###" renders 0 as an empty string, so zero is set explicitly.
        // Otherwise 1234567 becomes "1,234,567" under a culture whose group separator is a comma.
        if(money==0){
            strMoney = "0";
        }else{
            strMoney = string.Format("{0:#,###}",money);
        }
        if(diamond==0){
            strDia = "0";
        }else{
            strDia = string.Format("{0:#,###}",diamond);
        }

        moneyObj.GetComponent<Text>().text = strMoney;
        diaObj.GetComponent<Text>().text = strDia;

        // Both values are written and saved every frame, so a change made anywhere to money or
        // diamond reaches prefs by the end of that frame.
        ObscuredPrefs.SetString("LongMoney",money+string.Empty);
        ObscuredPrefs.Save();
        ObscuredPrefs.SetInt("diamond",diamond);
        ObscuredPrefs.Save();

        // Back-key handling runs only on Android builds; on other platforms Escape does nothing
        // here.
        if(Application.platform == RuntimePlatform.Android)  
        {  
            if( Input.GetKeyDown(KeyCode.Escape) ) {  
                // Branch order gives precedence. With no window and no alert open, the exit popup
                // toggles. With window1 open and no alert, the windows close. Any open alert is
                // closed first, whether or not window1 is open.
                if(!buttonClick.bc.isWindow1Open&&!buttonClick.bc.alertWindow_isOpened){
                    if(!window_popup_exit_open){
                        window_popup_exit.SetActive(true);
                        window_popup_exit_open = true;
                    }else if(window_popup_exit_open){
                        window_popup_exit.SetActive(false);
                        window_popup_exit_open = false;
                    }
                }else if(buttonClick.bc.isWindow1Open&&!buttonClick.bc.alertWindow_isOpened){
                    // Clears the open flag and hides all seven windows together, whichever of them
                    // is actually showing.
                    buttonClick.bc.isWindow1Open = false;
                    buttonClick.bc.window1.SetActive(false);
                    buttonClick.bc.window2.SetActive(false);
                    buttonClick.bc.window3.SetActive(false);
                    buttonClick.bc.window4.SetActive(false);
                    buttonClick.bc.window5.SetActive(false);
                    buttonClick.bc.window6.SetActive(false);
                    buttonClick.bc.window7.SetActive(false);
                }else if(buttonClick.bc.alertWindow_isOpened){
                    // Closes the alert windows held by three controllers, and also clears the
                    // FiverTime_controler click flags and bonus flag along with its own alert
                    // window.
                    TabControler.tc.alertMessage_window.SetActive(false);
                    TabControler6.tc.alertMessage_window.SetActive(false);
                    TabControler6.tc.alertMessage_window2.SetActive(false);
                    buttonClick.bc.alertWindow_isOpened = false;
                    FiverTime_controler.fiver.water1Clk = false;
                    FiverTime_controler.fiver.water2Clk = false;
                    FiverTime_controler.fiver.water3Clk = false;
                    FiverTime_controler.fiver.fiverBonusGold = false;
                    FiverTime_controler.fiver.alertMessage_window.SetActive(false);
                }

            }  
        }

        // Runs only when the key exists and holds 1; the reset to 0 at the end makes this a
        // single-frame pass for each time the pref is set.
        if(ObscuredPrefs.HasKey("isPackagePopupFirst")){
            if(ObscuredPrefs.GetInt("isPackagePopupFirst")==1){
                // Case 1 covers pet1_cnt from 1 to 9; the pets count 0 and 10 fall through to the
                // later cases.
                if(ObscuredPrefs.GetInt("pet1_cnt")>0&&ObscuredPrefs.GetInt("pet1_cnt")<10){
                    Debug.Log("first package window > case1");

                    int ran = -1;

                    // pvp1 or pvp2 counts as owning the first pvp offer; 2pvp1 or 2pvp2 counts as
                    // owning the second.
                    if(ObscuredPrefs.HasKey("isBuyed_pvp1")||ObscuredPrefs.HasKey("isBuyed_pvp2")){
                        Debug.Log("pvp 상품을 구매한경우");

                        if(ObscuredPrefs.HasKey("isBuyed_2pvp1")||ObscuredPrefs.HasKey("isBuyed_2pvp2")){
                            Debug.Log("pvp 상품2도 구매한경우 : dragon");
                            package_win_dragon.SetActive(true);
                        }else{
                            Debug.Log("pvp 상품은 구매하였지만, pvp2 상품은 구매하지 않은경우");
                            // Integer Random.Range excludes its maximum, so ran is 1 or 2, about
                            // half each.
                            ran = UnityEngine.Random.Range(1, 3);

                            if(ran == 1){
                                Debug.Log("dragon package window를 보여줌 ran:" + ran);
                                package_win_dragon.SetActive(true);
                            }else{
                                Debug.Log("pvp2 package window를 보여줌 ran:" + ran);
                                package_win_pvp2.SetActive(true);
                            }
                        }

                    }else{//pvp 상품구매를 하지 않을 경우
                        Debug.Log("pvp 상품구매를 하지 않을경우");
                        ran = UnityEngine.Random.Range(1, 3);

                        if(ran == 1){
                            Debug.Log("dragon package window를 보여줌 ran:" + ran);
                            package_win_dragon.SetActive(true);
                        }else{
                            Debug.Log("pvp package window를 보여줌 ran:" + ran);
                            package_win_pvp.SetActive(true);
                        }
                    }




                }else if(!ObscuredPrefs.HasKey("isBuyed_tank")&&!ObscuredPrefs.HasKey("isBuyed_fly")
                        ||!ObscuredPrefs.HasKey("isBuyed_girl1")&&!ObscuredPrefs.HasKey("isBuyed_girl2")){
                    Debug.Log("first package window > case2");
                    package_win1.SetActive(true);

                }else{
                    // Reached when each of those two pairs has at least one purchase and pet1_cnt
                    // is outside 1 to 9.
                    Debug.Log("first package window > case3");


                    int ran=-1;

                    // Only an exact count of 10 takes this path; other counts go to the spending
                    // tiers below.
                    if(ObscuredPrefs.GetInt("pet1_cnt")==10){
                        Debug.Log("dragon 만랩임");

                        if(ObscuredPrefs.HasKey("isBuyed_pvp1")||ObscuredPrefs.HasKey("isBuyed_pvp2")){
                            Debug.Log("pvp 상품을 구매한경우");

                            if(ObscuredPrefs.HasKey("isBuyed_2pvp1")||ObscuredPrefs.HasKey("isBuyed_2pvp2")){
                                Debug.Log("pvp 상품2도 구매한경우");
                                Debug.Log("event package window를 보여줌");
                                package_win_event.SetActive(true);
                            }else{
                                Debug.Log("pvp 상품은 구매하였지만, pvp2 상품은 구매하지 않은경우");
                                ran = UnityEngine.Random.Range(1, 3);
                                if(ran == 1){
                                    Debug.Log("event package window를 보여줌ran3:" + ran);
                                    package_win_event.SetActive(true);
                                }else{
                                    Debug.Log("pvp2 package window를 보여줌 ran3:" + ran);
                                    package_win_pvp2.SetActive(true);
                                }
                            }


                        }else{
                            // Without the first pvp purchase, that offer is shown directly, with
                            // no random draw.
                            Debug.Log("pvp package window를 보여줌:");
                            package_win_pvp.SetActive(true);
                        }
                    }else{//dragon 1개도 없음
                        // Reached when pet1_cnt is 0 or below, or above 10; the offer depends on
                        // the isInapp value.
                        Debug.Log("dragon 1개도 없음");
                        if(ObscuredPrefs.GetInt("isInapp") == 0){//무과금 -> 기본 package window를 보여줌
                            Debug.Log("무과금러: 기본 package window를 보여줌");
                            package_win2.SetActive(true);

                        }else if(ObscuredPrefs.GetInt("isInapp") > 0
                            && ObscuredPrefs.GetInt("isInapp") < 100000){//피라미
                            Debug.Log("피라미: 기본 소과금 패키지를 랜덤으로 보여줌");
                            ran = UnityEngine.Random.Range(1, 4);
                            if(ran==1){
                                Debug.Log("pvp_package window 보여줌 ran3:" + ran);

                                if(ObscuredPrefs.HasKey("isBuyed_pvp1")||ObscuredPrefs.HasKey("isBuyed_pvp2")){
                                    Debug.Log("pvp 상품을 구매한경우");

                                    if(ObscuredPrefs.HasKey("isBuyed_2pvp1")||ObscuredPrefs.HasKey("isBuyed_2pvp2")){
                                        Debug.Log("pvp, pvp2 상품을 구매 하였으면");
                                        package_win2.SetActive(true);
                                    }else{
                                        Debug.Log("pvp 상품을 구매하였지만 pvp2 없으면");
                                        package_win_pvp2.SetActive(true);
                                    }
                                }else{
                                    package_win_pvp.SetActive(true);
                                }
                            }else if(ran==2){
                                Debug.Log("특별상품 package window를 보여줌 ran3:" + ran);

                                // The special offer shows unless both autoAllow and spdEnhence are
                                // owned; in that case package_win2 shows instead.
                                if(!ObscuredPrefs.HasKey("isBuyed_autoAllow")||!ObscuredPrefs.HasKey("isBuyed_spdEnhence")){
                                    package_win_special.SetActive(true);
                                }else{
                                    Debug.Log("special package 다산경우");
                                    package_win2.SetActive(true);
                                }

                            }else{
                                Debug.Log("광고제거 package window를 보여줌 ran3:" + ran);

                                // The ad-removal offer shows unless both noads purchases exist;
                                // otherwise package_win2 is the fallback.
                                if(!ObscuredPrefs.HasKey("isBuyed_noads1")||!ObscuredPrefs.HasKey("isBuyed_noads2")){
                                    package_win_noads.SetActive(true);
                                }else{
                                    Debug.Log("noads package 다산경우");
                                    package_win2.SetActive(true);
                                }
                            }

                        }else if(ObscuredPrefs.GetInt("isInapp") >= 100000){
                            Debug.Log("돌고래: 드래곤 및 이벤트 패키지");

                            ran = UnityEngine.Random.Range(1, 4);

                            if(ran == 1){
                                if(ObscuredPrefs.HasKey("isBuyed_pvp1")||ObscuredPrefs.HasKey("isBuyed_pvp2")){
                                    Debug.Log("pvp 상품을 구매한경우");

                                    if(ObscuredPrefs.HasKey("isBuyed_2pvp1")||ObscuredPrefs.HasKey("isBuyed_2pvp2")){
                                        Debug.Log("pvp, pvp2 상품을 구매 하였으면");
                                        Debug.Log("dragon package window 보여줌 ran3:" + ran);
                                        package_win_dragon.SetActive(true);
                                    }else{
                                        Debug.Log("pvp 상품을 구매하였지만 pvp2 없으면");
                                        package_win_pvp2.SetActive(true);
                                    }
                                }else{
                                    package_win_pvp.SetActive(true);
                                }
                            }else if(ran == 2){

                                if(!ObscuredPrefs.HasKey("isBuyed_autoAllow")||!ObscuredPrefs.HasKey("isBuyed_spdEnhence")){
                                    Debug.Log("특별상품 package window를 보여줌 ran3:" + ran);
                                    package_win_special.SetActive(true);
                                }else{
                                    Debug.Log("special package 다산경우");
                                    Debug.Log("event package window를 보여줌 ran3:" + ran);
                                    package_win_event.SetActive(true);
                                }

                            }else{

                                if(!ObscuredPrefs.HasKey("isBuyed_noads1")||!ObscuredPrefs.HasKey("isBuyed_noads2")){
                                    Debug.Log("광고제거 package window를 보여줌 ran3:" + ran);
                                    package_win_noads.SetActive(true);
                                }else{
                                    Debug.Log("noads package 다산경우");
                                    package_win_event.SetActive(true);
                                }

                            }

                        }//돌고래--

                    }

                }

                // Reset on every route through this block, including the one that opens no window.
                ObscuredPrefs.SetInt("isPackagePopupFirst",0);
                ObscuredPrefs.Save();

            }
        }

    }//update

    /// <summary>
    /// Each pass saves the counters, marks missions whose counters reached their maximums, and
    /// refreshes alert_mark2. It then waits one second and starts a fresh copy of itself, so the
    /// cycle repeats until this object is deactivated or destroyed.
    /// </summary>
    IEnumerator mission_Chk(){
		
        // The key always exists by the time this runs, because Start creates the counters before
        // starting the coroutine.
        if(ObscuredPrefs.HasKey("mission_cnt_now1")){
            ObscuredPrefs.SetInt("mission_cnt_now1",mission_cnt_now1);
            ObscuredPrefs.SetInt("mission_cnt_now2",mission_cnt_now2);
            ObscuredPrefs.SetInt("mission_cnt_now3",mission_cnt_now3);
            ObscuredPrefs.SetInt("mission_cnt_now4",mission_cnt_now4);
            ObscuredPrefs.SetInt("mission_cnt_now5",mission_cnt_now5);
            ObscuredPrefs.SetInt("mission_cnt_now6",mission_cnt_now6);
            ObscuredPrefs.SetInt("mission_cnt_now7",mission_cnt_now7);
            ObscuredPrefs.SetInt("mission_cnt_now8",mission_cnt_now8);
            // Counters 9 and 10 are written back from their own stored values. Whatever already
            // sits under those keys stays, and the mission_cnt_now9 and mission_cnt_now10 fields
            // are not saved here.
            ObscuredPrefs.SetInt("mission_cnt_now9",ObscuredPrefs.GetInt("mission_cnt_now9"));
            ObscuredPrefs.SetInt("mission_cnt_now10",ObscuredPrefs.GetInt("mission_cnt_now10"));
            ObscuredPrefs.SetInt("mission_cnt_now11",mission_cnt_now11);
            ObscuredPrefs.SetInt("mission_cnt_now12",mission_cnt_now12);
            ObscuredPrefs.Save();
        }
			
        // For example, mission_cnt_now1 = 1000 meets the 1000 threshold and sets flag [0] to
        // "true". This method never writes "false", so a completed flag stays set here.
        if(mission_cnt_now1>=mission1_cnt_max){
            ObscuredPrefs.SetString("isCompleted_Mission[0]","true");
            ObscuredPrefs.Save();
            // Read back from prefs so the array holds exactly the stored string.
            isCompleted_Mission[0] = ObscuredPrefs.GetString("isCompleted_Mission[0]");
        }
        if(mission_cnt_now2>=mission2_cnt_max){
            ObscuredPrefs.SetString("isCompleted_Mission[1]","true");
            ObscuredPrefs.Save();
            isCompleted_Mission[1] = ObscuredPrefs.GetString("isCompleted_Mission[1]");
        }
        if(mission_cnt_now3>=mission3_cnt_max){
            ObscuredPrefs.SetString("isCompleted_Mission[2]","true");
            ObscuredPrefs.Save();
            isCompleted_Mission[2] = ObscuredPrefs.GetString("isCompleted_Mission[2]");
        }
        if(mission_cnt_now4>=mission4_cnt_max){
            ObscuredPrefs.SetString("isCompleted_Mission[3]","true");
            ObscuredPrefs.Save();
            isCompleted_Mission[3] = ObscuredPrefs.GetString("isCompleted_Mission[3]");
        }
        if(mission_cnt_now5>=mission5_cnt_max){
            ObscuredPrefs.SetString("isCompleted_Mission[4]","true");
            ObscuredPrefs.Save();
            isCompleted_Mission[4] = ObscuredPrefs.GetString("isCompleted_Mission[4]");
        }
        if(mission_cnt_now6>=mission6_cnt_max){
            ObscuredPrefs.SetString("isCompleted_Mission[5]","true");
            ObscuredPrefs.Save();
            isCompleted_Mission[5] = ObscuredPrefs.GetString("isCompleted_Mission[5]");
        }
        if(mission_cnt_now7>=mission7_cnt_max){
            ObscuredPrefs.SetString("isCompleted_Mission[6]","true");
            ObscuredPrefs.Save();
            isCompleted_Mission[6] = ObscuredPrefs.GetString("isCompleted_Mission[6]");
        }
        if(mission_cnt_now8>=mission8_cnt_max){
            ObscuredPrefs.SetString("isCompleted_Mission[7]","true");
            ObscuredPrefs.Save();
            isCompleted_Mission[7] = ObscuredPrefs.GetString("isCompleted_Mission[7]");
        }
        // This reads prefs directly for the same reason as the save step above.
        if(ObscuredPrefs.GetInt("mission_cnt_now9")>=mission9_cnt_max){
            ObscuredPrefs.SetString("isCompleted_Mission[8]","true");
            ObscuredPrefs.Save();
            isCompleted_Mission[8] = ObscuredPrefs.GetString("isCompleted_Mission[8]");
        }
        if(ObscuredPrefs.GetInt("mission_cnt_now10")>=mission10_cnt_max){
            ObscuredPrefs.SetString("isCompleted_Mission[9]","true");
            ObscuredPrefs.Save();
            isCompleted_Mission[9] = ObscuredPrefs.GetString("isCompleted_Mission[9]");
        }
        if(mission_cnt_now11>=mission11_cnt_max){
            ObscuredPrefs.SetString("isCompleted_Mission[10]","true");
            ObscuredPrefs.Save();
            isCompleted_Mission[10] = ObscuredPrefs.GetString("isCompleted_Mission[10]");
        }
        if(mission_cnt_now12>=mission12_cnt_max){
            ObscuredPrefs.SetString("isCompleted_Mission[11]","true");
            ObscuredPrefs.Save();
            isCompleted_Mission[11] = ObscuredPrefs.GetString("isCompleted_Mission[11]");
        }

        // Hidden, then shown again if any entry is "true", so the mark follows the current array.
        // This includes entries that other code may have changed.
        alert_mark2.SetActive(false);
        for(int i=0; i<12; i++){
            if(isCompleted_Mission[i]=="true"){
                alert_mark2.SetActive(true);
            }
        }
        // After one second a new coroutine instance starts; this instance ends right after,
        // leaving a single running chain.
        yield return new WaitForSeconds(1);
        StartCoroutine(mission_Chk());

    }

    /// <summary>
    /// Plays only the button sound effect; it closes no window itself.
    /// </summary>
    public void closeWinSound(){
        SoundManager.Instance.PlaySound("effect_sound_button");
    }

//internetCheck
    public bool chkInternetStatus(){
        // Returns false only for NotReachable. Carrier-data and local-network reachability both
        // return true, and neither confirms that a request will succeed.
        if(Application.internetReachability == NetworkReachability.NotReachable){
            return false;
        }else{
            return true;
        }
    }

}//public class----------------
