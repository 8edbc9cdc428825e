/*
 * Runs the PvP screen. Start shows the player's own pet and dragon from saved prefs, wires the
 * buttons and, when online, starts get_myInfo. get_myInfo downloads the player's degree, points
 * and rank, saves them and computes max HP from saved artifact counts. When isPVPenemyInit is set,
 * it then chains into get_enemyInfo, which parses a comma-separated opponent record, fills the
 * enemy panel and starts the match through allow_pvp. Pressing go spends one pvp_key and reruns
 * that chain, and quit loads scene 2. While a game is over in auto mode, Update starts
 * errChkTimer, which after about five seconds may press go again through pvp_restartError.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;

public class PvpScene : MonoBehaviour {


    /// <summary>
    /// Assigned in Start; the button handlers and pvp_restartError reach the scene's windows and
    /// pvp_go_bt_Click through it.
    /// </summary>
    public static PvpScene pvpscne = null;

    public GameObject pvp_win_window;
    public GameObject pvp_lose_window;
    public GameObject pvp_draw_window;
    public GameObject pvp_go_bt;
    public GameObject pvp_quit_bt;

    public GameObject myId;
    public GameObject enemyId;

    public Text txt_pvp_key;
    /// <summary>
    /// Filled by get_myInfo from the first two fields of the server reply and also saved to prefs
    /// under the same names.
    /// </summary>
    int myInfo_PVPdegree;
    int myInfo_PVPpoint;
    /// <summary>
    /// Gate that lets get_myInfo start get_enemyInfo once; Start and pvp_go_bt_Click set it true,
    /// and get_myInfo clears it after starting the fetch.
    /// </summary>
    public bool isPVPenemyInit = true;

    ObscuredString enemyInfo_PVPid;
    ObscuredInt enemyInfo_PVPdegree;
    ObscuredInt enemyInfo_PVPpoint;
    ObscuredInt enemyInfo_PVPrank;

    /// <summary>
    /// Opponent stats parsed from fields 4 to 13 of the enemy reply, in declaration order; they are
    /// public, unlike the id, degree, point and rank fields above.
    /// </summary>
    public ObscuredInt enemyInfo_PVPhp;
    public ObscuredInt enemyInfo_PVParcherLv;
    public ObscuredInt enemyInfo_PVPallowLv;
    public ObscuredInt enemyInfo_PVPdef;
    public ObscuredFloat enemyInfo_PVPspdAk;
    public ObscuredInt enemyInfo_PVPavoid;
    public ObscuredInt enemyInfo_PVPpass;
    public ObscuredInt enemyInfo_PVPattack;
    public ObscuredInt enemyInfo_PVPpet_lv1;
    public ObscuredInt enemyInfo_PVPpet_lv2;

    public Text txt_my_rank_point;
    public Text txt_enemy_rank_point;
    public Text txt_my_rank;
    /// <summary>
    /// Rank text from the third field of the player reply; get_enemyInfo sends it as the Myrank
    /// query value, so it should be set before that request.
    /// </summary>
    public string myCurrntRank = string.Empty;
    public Text txt_enemy_rank;

    public Text txt_my_hp;
    public Text txt_enemy_hp;

    /// <summary>
    /// Indexed by degree minus one; 16 entries are expected, since both level loops run i from 0 to
    /// 15.
    /// </summary>
    public GameObject[] level_mark_my;
    public GameObject[] level_mark_enemy;
    /// <summary>
    /// Ten entries indexed by pet count minus one; the single egg_mark_my2 object replaces index 9
    /// when a second pet count exists.
    /// </summary>
    public GameObject[] egg_mark_my;
    public GameObject egg_mark_my2;

    public GameObject[] egg_mark_enemy;
    public GameObject egg_mark_enemy2;
    public Text egg_mark_my2_txt;
    public Text egg_mark_enemy2_txt;

    public GameObject dragon_me_grp;
    public GameObject dragon_eny_grp;
    public GameObject[] dragon_me;
    public GameObject[] dragon_eny;

    public GameObject pvp_box_internet;
    public GameObject pvp_box_key;

    public GameObject bt_popup_exit_ok;
    public GameObject bt_popup_exit_close;
    public GameObject window_popup_exit;
    /// <summary>
    /// Tracks whether the exit popup is shown, so the Android back key in Update can toggle it.
    /// </summary>
    public bool window_popup_exit_open = false;

    public Text gameRewardDia;
    public Text gameRewardScore;
    public GameObject RewardWindow;


    /// <summary>
    /// Builds the player-side display before any network work, so the egg and dragon for the saved
    /// pet1_cnt appear even when offline.
    /// </summary>
    void Start()
    {
        for (int i = 0; i < 10; i++)
        {
            egg_mark_my[i].SetActive(false);
        }

        // Shows only the egg whose index is pet1_cnt minus one; for example, pet1_cnt 4 turns on
        // egg_mark_my[3]. A count of 0 or above 10 leaves every egg hidden.
        for (int i = 0; i < 10; i++)
        {
            if (ObscuredPrefs.GetInt("pet1_cnt") == (i+1))
            {
                egg_mark_my[i].SetActive(true);
            }
            else {
                egg_mark_my[i].SetActive(false);
            }
        }

        // A positive pet1_2_cnt hides the tenth egg and shows egg_mark_my2 with that count as text
        // instead.
        if (ObscuredPrefs.HasKey("pet1_2_cnt") && ObscuredPrefs.GetInt("pet1_2_cnt") > 0)
        {
            egg_mark_my[9].SetActive(false);
            egg_mark_my2.SetActive(true);
            egg_mark_my2_txt.text = ObscuredPrefs.GetInt("pet1_2_cnt") + string.Empty;
        }

        for (int i = 0; i < 10; i++)
        {
            dragon_me[i].SetActive(false);
        }

        // Uses the same pet1_cnt rule as the eggs, so the dragon shown matches the egg shown.
        for (int i = 0; i < 10; i++)
        {
            if (ObscuredPrefs.GetInt("pet1_cnt") == (i + 1))
            {
                dragon_me[i].SetActive(true);
            }
            else {
                dragon_me[i].SetActive(false);
            }
        }

        isChkTimerOn = false;
        pvp_box_internet.SetActive(false);
        pvp_box_key.SetActive(false);
        // The singleton is set here, before the network request, so later handlers that use
        // pvpscne find this instance.
        pvpscne = this;
        isPVPenemyInit = true;

        string strID = ObscuredPrefs.GetString("gameID");
        myId.GetComponent<Text>().text = strID;

        // Offline start shows the internet box and skips get_myInfo, so no enemy is loaded until
        // the go button succeeds.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            StartCoroutine(get_myInfo());
        }
        else {
            Debug.Log("인터넷 연결 상태를 확인해 주세요.");
            SoundManager.Instance.PlaySound("effect_sound_alert");
            pvp_box_internet.SetActive(true);
            pvp_box_key.SetActive(false);
        }

        // Random.Range with int arguments excludes the upper bound, so this yields 1 or 2 and one
        // of the two PvP tracks always plays.
        int ranPvpBgm = UnityEngine.Random.Range( 1, 3 );
        Debug.Log("ranPvpBgm: "+ ranPvpBgm );
        if ( ranPvpBgm == 1)
        {
            SoundManager.Instance.PlaySound("bgm_sound_pvp1");
        }
        else if ( ranPvpBgm == 2)
        {
            SoundManager.Instance.PlaySound("bgm_sound_pvp2");
        }

        // Listeners are added in Start only, so each button gets one handler per scene load.
        pvp_go_bt.GetComponent<Button>().onClick.AddListener(() => {
            pvp_go_bt_Click();
        });

        pvp_quit_bt.GetComponent<Button>().onClick.AddListener(() => {
            pvp_quit_bt_Click();
        });

        // The key count is stored as an int in prefs and shown as plain text.
        txt_pvp_key.text = ObscuredPrefs.GetInt("pvp_key") + string.Empty;

        bt_popup_exit_ok.GetComponent<Button>().onClick.AddListener(exit_popup_ok);
        bt_popup_exit_close.GetComponent<Button>().onClick.AddListener(exit_popup_cancle);
    }

    /// <summary>
    /// Starts a new match: checks connectivity, then requires at least one pvp_key, spends it and
    /// reruns get_myInfo, which leads to get_enemyInfo and gameStart.
    /// </summary>
    public void pvp_go_bt_Click()
    {
        Debug.Log("pvp go!");

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {

            // With zero keys, no key is spent; the key box is shown instead.
            if ( ObscuredPrefs.GetInt("pvp_key") > 0 )
            {
                pvp_box_internet.SetActive(false);
                pvp_box_key.SetActive(false);

                isPVPenemyInit = true;

                pvpscne.pvp_win_window.SetActive(false);
                pvpscne.pvp_lose_window.SetActive(false);
                pvpscne.pvp_draw_window.SetActive(false);
                pvpscne.pvp_go_bt.SetActive(false);
                pvpscne.pvp_quit_bt.SetActive(false);
                pvpscne.RewardWindow.SetActive(false);

                // Both sides are set alive with full health bars before the data reload, so the
                // next match begins from a clean state.
                me_attacked.m_at.isAlive = true;
                me_attacked.m_at.enery_Bar.GetComponent<Slider>().value = 1.0f;

                enemy_attacked.e_at.isAlive = true;
                enemy_attacked.e_at.enery_Bar.GetComponent<Slider>().value = 1.0f;


                SoundManager.Instance.PlaySound("effect_sound_button");

                // The key is spent and saved before the network calls, so it is consumed even if
                // the following requests fail.
                ObscuredPrefs.SetInt("pvp_key", (ObscuredPrefs.GetInt("pvp_key") - 1));
                ObscuredPrefs.Save();
                txt_pvp_key.text = ObscuredPrefs.GetInt("pvp_key") + string.Empty;

                // isPVPenemyInit was set true above, so this call also fetches a new opponent.
                StartCoroutine(get_myInfo());

            }
            else
            {
                SoundManager.Instance.PlaySound("effect_sound_alert");
                pvp_box_internet.SetActive(false);
                pvp_box_key.SetActive(true);
            }
        }
        else
        {
            Debug.Log("인터넷 연결 상태를 확인해 주세요.");
            SoundManager.Instance.PlaySound("effect_sound_alert");
            pvp_box_internet.SetActive(true);
            pvp_box_key.SetActive(false);
        }
    }

    /// <summary>
    /// Clears the enemy gate and result windows, returns to scene index 2 and swaps the PvP music
    /// back to bgm_sound_1.
    /// </summary>
    void pvp_quit_bt_Click()
    {
        Debug.Log("pvp quit!");
        isPVPenemyInit = true;

        pvpscne.pvp_win_window.SetActive(false);
        pvpscne.pvp_lose_window.SetActive(false);
        pvpscne.pvp_draw_window.SetActive(false);
        pvpscne.pvp_go_bt.SetActive(false);
        pvpscne.pvp_quit_bt.SetActive(false);
        pvpscne.RewardWindow.SetActive(false);

        SceneManager.LoadScene(2);
        SoundManager.Instance.PlaySound("effect_sound_button");
        SoundManager.Instance.PlaySound("bgm_sound_1");
        SoundManager.Instance.StopSound("bgm_sound_pvp1");
        SoundManager.Instance.StopSound("bgm_sound_pvp2");
    }

    /// <summary>
    /// Coroutine that waits for the player-info request, then reads the first nonempty line as
    /// degree,point,rank separated by commas.
    /// </summary>
    public IEnumerator get_myInfo()
    {
        Debug.Log("get_myInfo");

        ObscuredString strID = ObscuredPrefs.GetString("gameID");
        // The ID is escaped so that characters such as & or spaces cannot break the query string.
        ObscuredString esStrID = Uri.EscapeDataString(strID);
        WWW selectMyInfoRequest = new WWW("http://pvp.example/allow_rank_myPvpInfo.php?id=" + esStrID);

        // Yielding the WWW object suspends the coroutine until the download finishes.
        yield return selectMyInfoRequest;

        string[] stringSeparators = new string[] { "\n" };
        string[] lines = selectMyInfoRequest.text.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
        // An empty reply is treated as a connection problem: the internet box is shown and the
        // coroutine stops before any parsing.
        if (lines.Length == 0)
        {
            Debug.Log("인터넷 연결 상태를 확인해 주세요.");
            SoundManager.Instance.PlaySound("effect_sound_alert");
            pvp_box_internet.SetActive(true);
            yield break;
        }

        // The fields are used positionally; a line with fewer than three fields would fail at the
        // index reads below.
        string[] _parts = lines[0].Split(',');

        myInfo_PVPdegree = Convert.ToInt32(_parts[0]);
        myInfo_PVPpoint = Convert.ToInt32(_parts[1]);

        // The degree and point are saved to prefs, where other code can read them back.
        ObscuredPrefs.SetInt("myInfo_PVPdegree", myInfo_PVPdegree);
        ObscuredPrefs.SetInt("myInfo_PVPpoint", myInfo_PVPpoint);
        ObscuredPrefs.Save();
        txt_my_rank_point.text = _parts[1];
        txt_my_rank.text = "(" + _parts[2] + "위)";
        myCurrntRank = _parts[2];
        Debug.Log("MyCurrnet Rank : " + myCurrntRank);

        // Flat HP: saved base max HP plus each artifact's [5] count times its bonus (100, 500,
        // 700, 1200, 1700). For example, base 1000 with two artifact1 gives 1200.
        float hp = ObscuredPrefs.GetFloat("arhcer_HP_max")
        + (ObscuredPrefs.GetInt("artifact1_cnt[5]") * 100)
        + (ObscuredPrefs.GetInt("artifact2_cnt[5]") * 500)
        + (ObscuredPrefs.GetInt("artifact3_cnt[5]") * 700)
        + (ObscuredPrefs.GetInt("artifact4_cnt[5]") * 1200)
        + (ObscuredPrefs.GetInt("artifact5_cnt[5]") * 1700)
        ;
        // Percent bonus: each artifact's [3] count times 2, 8, 10, 15 or 20 percent of the flat
        // HP. For example, 1200 with one artifact2 gives 1200 + 12 * 8 = 1296.
        float hp2 = (hp
            + hp / 100 * ((ObscuredPrefs.GetInt("artifact1_cnt[3]") * 2)
        + (ObscuredPrefs.GetInt("artifact2_cnt[3]") * 8)
        + (ObscuredPrefs.GetInt("artifact3_cnt[3]") * 10)
        + (ObscuredPrefs.GetInt("artifact4_cnt[3]") * 15)
        + (ObscuredPrefs.GetInt("artifact5_cnt[3]") * 20)));

        Debug.Log("hp2 : " + hp2);
        float myHP_max = hp2;

        txt_my_hp.GetComponent<Text>().text = "(HP) " + string.Format("{0:F0}", myHP_max);


        // Shows only the level mark for the degree; degree 3 lights level_mark_my[2], and a degree
        // outside 1 to 16 lights none.
        for (int i = 0; i < 16; i++)
        {
            if (Convert.ToInt32(_parts[0]) == i + 1)
            {
                level_mark_my[i].SetActive(true);
            }
            else {
                level_mark_my[i].SetActive(false);
            }
        }

        // The enemy is fetched only when the gate is set, so the grade passed is the degree just
        // read from the server.
        if (isPVPenemyInit) {
            StartCoroutine(get_enemyInfo(myInfo_PVPdegree));
            isPVPenemyInit = false;
        }
        
    }

    /// <summary>
    /// Coroutine that requests an opponent for the given grade and expects one line of at least 14
    /// comma-separated fields in a fixed order. It fills the enemy panel and then calls gameStart.
    /// </summary>
    public IEnumerator get_enemyInfo(int grade)
    {
        Debug.Log("get_pvpUserInfo");

        string strID = ObscuredPrefs.GetString("gameID");
        string esStrID = Uri.EscapeDataString(strID);
        string esGrade = Uri.EscapeUriString(grade + string.Empty);
        // Key is the buttonClick.getMD5 result for the ID text immediately followed by the grade
        // digits.
        string Key = buttonClick.getMD5(strID + grade + string.Empty);
        // myCurrntRank must already hold the rank text from get_myInfo; an empty value sends an
        // empty Myrank.
        string mCurRan = Uri.EscapeUriString(myCurrntRank);
        WWW selectEnemyInfoRequest = new WWW("http://pvp.example/archer_allow_rank_enemyPvpInfo5.php?pvp_degree=" + esGrade + "&id=" + esStrID + "&Key=" + Key + "&Myrank=" + mCurRan);

        yield return selectEnemyInfoRequest;

        string[] _parts = selectEnemyInfoRequest.text.Split(',');
        // Any reply with fewer than 14 fields, including an empty one, is handled as a connection
        // error, and no match starts.
        if (_parts.Length < 14)
        {
            Debug.Log("인터넷 연결 상태를 확인해 주세요.");
            SoundManager.Instance.PlaySound("effect_sound_alert");
            pvp_box_internet.SetActive(true);
            yield break;
        }

        enemyInfo_PVPid = _parts[0];
        enemyInfo_PVPdegree = Convert.ToInt32(_parts[1]);
        enemyInfo_PVPpoint = Convert.ToInt32(_parts[2]);
        enemyInfo_PVPrank = Convert.ToInt32(_parts[3]);
        enemyInfo_PVPhp = Convert.ToInt32(_parts[4]);
        enemyInfo_PVParcherLv = Convert.ToInt32(_parts[5]);
        enemyInfo_PVPallowLv = Convert.ToInt32(_parts[6]);
        enemyInfo_PVPdef = Convert.ToInt32(_parts[7]);
        // Invariant culture makes the decimal separator a period whatever the device locale, so a
        // value like 1.5 parses the same everywhere.
        enemyInfo_PVPspdAk = float.Parse(_parts[8], System.Globalization.CultureInfo.InvariantCulture);
        enemyInfo_PVPavoid = Convert.ToInt32(_parts[9]);
        enemyInfo_PVPpass = Convert.ToInt32(_parts[10]);
        enemyInfo_PVPattack = Convert.ToInt32(_parts[11]);
        enemyInfo_PVPpet_lv1 = Convert.ToInt32(_parts[12]);
        enemyInfo_PVPpet_lv2 = Convert.ToInt32(_parts[13]);

        Debug.Log("enemyInfo_PVPid: " + enemyInfo_PVPid
            + ", enemyInfo_PVPdegree: " + enemyInfo_PVPdegree
            + ", enemyInfo_PVPpoint: " + enemyInfo_PVPpoint
            + ", enemyInfo_PVPrank: " + enemyInfo_PVPrank
            + ", enemyInfo_PVPhp: " + enemyInfo_PVPhp
            + ", enemyInfo_PVParcherLv: " + enemyInfo_PVParcherLv
            + ", enemyInfo_PVPallowLv: " + enemyInfo_PVPallowLv
            + ", enemyInfo_PVPdef: " + enemyInfo_PVPdef
            + ", enemyInfo_PVPspdAk: " + enemyInfo_PVPspdAk
            + ", enemyInfo_PVPavoid: " + enemyInfo_PVPavoid
            + ", enemyInfo_PVPpass: " + enemyInfo_PVPpass
            + ", enemyInfo_PVPattack: " + enemyInfo_PVPattack
            + ", enemyInfo_PVPpet_lv1: " + enemyInfo_PVPpet_lv1
            + ", enemyInfo_PVPpet_lv2: " + enemyInfo_PVPpet_lv2
        );

        // Only the enemy degree is saved to prefs; the other enemy stats stay in fields on this
        // object.
        ObscuredPrefs.SetInt("enemyInfo_PVPdegree", enemyInfo_PVPdegree);
        ObscuredPrefs.Save();

        enemyId.GetComponent<Text>().text = enemyInfo_PVPid;
        txt_enemy_rank_point.text = enemyInfo_PVPpoint + string.Empty;
        txt_enemy_rank.text = "(" + enemyInfo_PVPrank + "위)";
        txt_enemy_hp.GetComponent<Text>().text = enemyInfo_PVPhp + " (HP)";

        // Same degree-to-index rule as the player's level marks.
        for (int i = 0; i < 16; i++)
        {
            if (enemyInfo_PVPdegree == i + 1)
            {
                level_mark_enemy[i].SetActive(true);
            }
            else {
                level_mark_enemy[i].SetActive(false);
            }
        }


        for (int i = 0; i < 10; i++)
        {
            egg_mark_enemy[i].SetActive(false);
        }

        for (int i = 0; i < 10; i++)
        {
            if (enemyInfo_PVPpet_lv1 == i + 1)
            {
                egg_mark_enemy[i].SetActive(true);
            }
            else {
                egg_mark_enemy[i].SetActive(false);
            }
        }   

        // egg_mark_enemy2 is hidden before the check below, so a previous opponent's second-pet
        // marker does not carry over.
        egg_mark_enemy2.SetActive(false);

        // Like the player side, a positive second pet level hides the tenth egg and shows the
        // count in egg_mark_enemy2.
        if (enemyInfo_PVPpet_lv2 > 0)
        {
            egg_mark_enemy[9].SetActive(false);
            egg_mark_enemy2.SetActive(true);
            egg_mark_enemy2_txt.text = enemyInfo_PVPpet_lv2 + string.Empty;
        }

        for (int i = 0; i < 10; i++)
        {
            dragon_eny[i].SetActive(false);
        }

        for (int i = 0; i < 10; i++)
        {
            if (enemyInfo_PVPpet_lv1 == (i + 1))
            {
                dragon_eny[i].SetActive(true);
            }
            else {
                dragon_eny[i].SetActive(false);
            }
        }

        // The match starts only after every enemy field and mark is set, and only on a reply that
        // passed the 14-field check.
        allow_pvp.aw_pvp.gameStart();        
    }

    /// <summary>
    /// Set by errChkTimer while it is running, so Update does not schedule another timer each
    /// frame.
    /// </summary>
    public bool isChkTimerOn;

    /// <summary>
    /// Runs every frame: handles the Android back key and starts the stall watchdog after a game
    /// ends in auto mode.
    /// </summary>
    void Update()
    {
        // Escape maps to the Android back button, which toggles the exit popup.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (window_popup_exit_open == false)
                {
                    window_popup_exit.SetActive(true);
                    window_popup_exit_open = true;
                }
                else if (window_popup_exit_open)
                {
                    window_popup_exit.SetActive(false);
                    window_popup_exit_open = false;
                }
            }
        }

        // The watchdog runs only while allow_pvp reports game over and auto mode is on.
        if ( allow_pvp.isGameover  )
        {

            if ( pvp_infoButton.pi.pvp_isAuto_now )
            {

                Debug.Log("isChkTimerOn: " + isChkTimerOn );
                // Scheduling repeats every frame until errChkTimer has run once and set
                // isChkTimerOn, since that flag is set inside the timer.
                if ( !isChkTimerOn )
                {
                    InvokeRepeating("errChkTimer", 0, 0.1f);
                    errChkTime = 0;
                }

            }

        }
    }

    /// <summary>
    /// Retries a match when auto play stalls, but only if either purchase key is present in prefs.
    /// </summary>
    public IEnumerator pvp_restartError()
    {

        // Without either purchase key, the coroutine ends and nothing is restarted.
        if( ObscuredPrefs.HasKey("isBuyed_pvp1") || ObscuredPrefs.HasKey("isBuyed_pvp2") )
        {
            yield return new WaitForSeconds(0.1f);

            // Auto mode is checked again after the 0.1 second wait, so switching it off in that
            // time cancels the retry.
            if ( pvp_infoButton.pi.pvp_isAuto_now  )
            {
                pvpscne.pvp_go_bt_Click();
            }
        }

    }

    /// <summary>
    /// Application.Quit closes the app on device builds; the editor ignores it.
    /// </summary>
    private void exit_popup_ok()
    {
        Application.Quit();
    }


    private void exit_popup_cancle()
    {
        window_popup_exit.SetActive(false);
        window_popup_exit_open = false;
    }

    /// <summary>
    /// Seconds counted by errChkTimer. It is static, so it is shared by every PvpScene instance.
    /// </summary>
    public static float errChkTime;
    /// <summary>
    /// Runs every 0.1 seconds through InvokeRepeating and adds 0.1 to errChkTime on each tick. If
    /// the game leaves the over state first, it resets and cancels itself.
    /// </summary>
    public void errChkTimer()
    {
        isChkTimerOn = true;
        
        Debug.Log("errChkTimer Start");

        errChkTime = errChkTime + 0.1f;

        // A new game having started means the stall has cleared, so the count resets and the
        // repeat is cancelled.
        if ( !allow_pvp.isGameover )
        {
            errChkTime = 0;
            isChkTimerOn = false;
            CancelInvoke("errChkTimer");
        }

        // About fifty ticks of 0.1 seconds reach 5 seconds; the timer then resets, tries
        // pvp_restartError and stops repeating.
        if ( errChkTime >= 5 )
        {
            Debug.Log("errChkTimer Stop : 5sec pass");
            errChkTime = 0;
            isChkTimerOn = false;
            StartCoroutine( pvp_restartError() );
            CancelInvoke("errChkTimer");
        }
    }
}
