/*
 * Drives the PVP lobby's info windows, ranking board, reward claim and auto-play toggle. Start
 * wires each info button to pvp_info_click and each close button to pvp_close_click with a fixed
 * index. The shared pvp_info_windowIsShow flag keeps a second window from opening until the first
 * is closed. Opening the rank window or pressing home fetches the ranking, filling the top list
 * first and then the player's own row. Opening the reward window asks the server for the player's
 * reward state and adds diamonds locally through ObscuredPrefs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class pvp_infoButton : MonoBehaviour
{   
    public bool itemBtClickd;

    /// <summary>
    /// The four info windows; index 1 to 4 in pvp_info_click and pvp_close_click maps to grade,
    /// rule, rank and reward in that order.
    /// </summary>
    public GameObject pvp_grade_info_window1;
    public GameObject pvp_rule_info_window2;

    public GameObject pvp_rank_info_window3;
    public GameObject pvp_reward_info_window4;

    public Button pvp_grade_info_bt1;
    public Button pvp_rule_info_bt2;
    public Button pvp_rank_info_bt3;
    public Button pvp_reward_info_bt4;
    public Button pvp_move_home_bt5;

    public Button pvp_grade_close_bt1;
    public Button pvp_rule_close_bt2;
    public Button pvp_rank_close_bt3;
    public Button pvp_reward_close_bt4;

    /// <summary>
    /// Parallel arrays for the ranking rows: line i of the server reply fills element i of each, so
    /// each array needs at least as many entries as the server sends lines.
    /// </summary>
    public Text[] txt_rank_no_;
    public Text[] txt_rank_mark_;
    public Text[] txt_rank_id_;
    public Text[] txt_rank_point_;

    public Text txt_my_rank_no_;
    public Text txt_my_rank_mark_;
    public Text txt_my_rank_id_;
    public Text txt_my_rank_point_;

    /// <summary>
    /// Set when a window opens and cleared by pvp_close_click; while it is set, pvp_info_click
    /// ignores every index, including the home button.
    /// </summary>
    private bool pvp_info_windowIsShow;

    /// <summary>
    /// Shared popup for the already-claimed message and for each diamond grant; alertOkBtClicked
    /// hides it.
    /// </summary>
    public GameObject alertMessage_window;
    public GameObject alertMessage_okBt;
    public Text alertMessage_message;

    public Button pvp_auto_bt;
    /// <summary>
    /// Element 0 is shown while auto is on and element 1 while it is off.
    /// </summary>
    public Sprite[] spr_pvp_auto_bt;

    public bool pvp_isAuto_now = true;

    public static pvp_infoButton pi;

    void Start()
    {
        pvp_isAuto_now = true;
        pi = this;

        pvp_grade_info_bt1.GetComponent<Button>().onClick.AddListener(() => pvp_info_click(1));
        pvp_rule_info_bt2.GetComponent<Button>().onClick.AddListener(() => pvp_info_click(2));
        pvp_rank_info_bt3.GetComponent<Button>().onClick.AddListener(() => pvp_info_click(3));
        pvp_reward_info_bt4.GetComponent<Button>().onClick.AddListener(() => pvp_info_click(4));
        pvp_move_home_bt5.GetComponent<Button>().onClick.AddListener(() => pvp_info_click(5));

        pvp_grade_close_bt1.GetComponent<Button>().onClick.AddListener(() => pvp_close_click(1));
        pvp_rule_close_bt2.GetComponent<Button>().onClick.AddListener(() => pvp_close_click(2));
        pvp_rank_close_bt3.GetComponent<Button>().onClick.AddListener(() => pvp_close_click(3));
        pvp_reward_close_bt4.GetComponent<Button>().onClick.AddListener(() => pvp_close_click(4));

        alertMessage_okBt.GetComponent<Button>().onClick.AddListener(alertOkBtClicked);

        pvp_auto_bt.GetComponent<Button>().onClick.AddListener(pvp_auto_bt_click);

        // HasKey only checks that a key exists. Without either key, auto is forced off, shown with
        // the off sprite, and the button is locked so pvp_auto_bt_click cannot turn it back on.
        if (ObscuredPrefs.HasKey("isBuyed_pvp1") || ObscuredPrefs.HasKey("isBuyed_pvp2"))
        {
            pvp_auto_bt.interactable = true;
        }
        else
        {
            pvp_isAuto_now = false;
            pvp_auto_bt.GetComponent<Button>().image.sprite = spr_pvp_auto_bt[1];
            pvp_auto_bt.interactable = false;
        }
    }

    /// <summary>
    /// Plays the button sound for any idx, then opens window 1 to 4 or, for 5, tries to leave;
    /// other values do nothing more.
    /// </summary>
    public void pvp_info_click(int idx)
    {
        if (!pvp_info_windowIsShow)
        {
            SoundManager.Instance.PlaySound("effect_sound_button");

            switch (idx)
            {
                case 1:
                    pvp_info_windowIsShow = true;
                    pvp_grade_info_window1.SetActive(true);
                    break;
                case 2:
                    pvp_info_windowIsShow = true;
                    pvp_rule_info_window2.SetActive(true);
                    break;
                case 3:
                    // The request is started before the window shows, so the rows keep their
                    // previous text until the reply arrives.
                    StartCoroutine(Rank_pvp_select());
                    pvp_info_windowIsShow = true;
                    pvp_rank_info_window3.SetActive(true);
                    break;
                case 4:
                    pvp_info_windowIsShow = true;
                    pvp_reward_info_window4.SetActive(true);
                    // The reward check runs every time this window opens; the coroutine decides
                    // from the reply whether to grant anything.
                    StartCoroutine(get_pvp_reward());
                    break;
                case 5:
                    StartCoroutine(Rank_pvp_select());

                    // At 17 or more on allow_pvp.TimerCnt, leaving is refused with only an alert
                    // sound. Below 17, the PVP tracks stop, the normal background track starts and
                    // scene index 2 loads; for example, 16 leaves and 17 stays. This case never
                    // sets pvp_info_windowIsShow.
                    if (allow_pvp.TimerCnt >= 17)
                    {
                        SoundManager.Instance.PlaySound("effect_sound_alert"); 
                    }
                    else
                    {
                        SoundManager.Instance.PlaySound("effect_sound_button");

                        SoundManager.Instance.BGSoundSpeedOff();

                        SoundManager.Instance.StopSound("bgm_sound_pvp1");
                        SoundManager.Instance.StopSound("bgm_sound_pvp2");

                        SoundManager.Instance.PlaySound("bgm_sound_1");                        

                        SceneManager.LoadScene(2);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Clears the shared flag so pvp_info_click accepts clicks again.
    /// </summary>
    public void pvp_close_click(int idx)
    {
        SoundManager.Instance.PlaySound("effect_sound_button");

        switch (idx)
        {
            case 1:
                pvp_info_windowIsShow = false;
                pvp_grade_info_window1.SetActive(false);
                break;
            case 2:
                pvp_info_windowIsShow = false;
                pvp_rule_info_window2.SetActive(false);
                break;
            case 3:
                pvp_info_windowIsShow = false;
                pvp_rank_info_window3.SetActive(false);
                break;
            case 4:
                pvp_info_windowIsShow = false;
                pvp_reward_info_window4.SetActive(false);
                break;
        }
    }

    void Update()
    {

    }

    /// <summary>
    /// Splits the reply on newlines, with RemoveEmptyEntries so a trailing newline adds no row.
    /// Each line is split on commas as rank number, id, mark, point; for example, a third line
    /// "3,p,m,900" fills element 2. It then waits for Rank_my_pvp_select, so the player's row
    /// updates after the list.
    /// </summary>
    public IEnumerator Rank_pvp_select()
    {
        WWW selectRequest = new WWW("http://archer-game.example/archer_pvp_rank_select.php");
        yield return selectRequest;

        string[] stringSeparators = new string[] { "\n" };
        string[] lines = selectRequest.text.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);

        for (int i = 0; i < lines.Length; i++)
        {
            string[] _parts = lines[i].Split(',');
            txt_rank_no_[i].text = _parts[0];
            txt_rank_id_[i].text = _parts[1];
            txt_rank_mark_[i].text = _parts[2];
            txt_rank_point_[i].text = _parts[3];
        }

        yield return StartCoroutine(Rank_my_pvp_select());
    }

    /// <summary>
    /// The gameID is escaped with Uri.EscapeDataString so spaces or ampersands cannot break the
    /// query string. The player's row is filled from the first non-empty line in the same field
    /// order, and an empty reply leaves the row untouched.
    /// </summary>
    public IEnumerator Rank_my_pvp_select()
    {
        string strID = ObscuredPrefs.GetString("gameID");

        var esStrID = Uri.EscapeDataString(strID);

        WWW selectMyRequest = new WWW("http://archer-game.example/archer_pvp_my_rank_select.php?id=" + esStrID);
        yield return selectMyRequest;
        Debug.Log("pvp_my_rank_select!!!!!!!!!!!!!!!!!!!!!!!!!" + selectMyRequest.text);
        string[] stringSeparators = new string[] { "\n" };
        string[] lines = selectMyRequest.text.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
        if (lines.Length == 0) yield break;

        string[] _parts = lines[0].Split(',');
        txt_my_rank_no_.text = _parts[0];
        txt_my_rank_id_.text = _parts[1];
        txt_my_rank_mark_.text = _parts[2];
        txt_my_rank_point_.text = _parts[3];
     
    }

    /// <summary>
    /// The first reply line holds a claimed flag, a rank and a reward id. Replies that are empty or
    /// have fewer than three fields are ignored. Only the exact text "true" counts as already
    /// claimed.
    /// </summary>
    public IEnumerator get_pvp_reward()
    {
        string strID = ObscuredPrefs.GetString("gameID");
        var esStrID = Uri.EscapeDataString(strID);

        WWW getPvpRewardRequest = new WWW("http://archer-game.example/archer_pvp_get_reward.php?id=" + esStrID);
        yield return getPvpRewardRequest;

        string[] stringSeparators = new string[] { "\n" };
        string[] lines = getPvpRewardRequest.text.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
        if (lines.Length == 0) yield break;
        string[] _parts = lines[0].Split(',');
        if (_parts.Length < 3) yield break;
        string str_pvp_getReward = _parts[0];
        string str_pvp_reward_rank = _parts[1];
        string str_pvp_reward = _parts[2];

        if (str_pvp_getReward == "true") //이미 받았는데
        {
            alertMessage_message.text = "PVP 보상을 이미 받으셨습니다.";
            alertMessage_window.SetActive(true);
        }
        else //아직 안받았다면
        {
            // A non-zero rank takes priority over the reward id. Ranks 1, 2 and 3 add 30000, 20000
            // and 10000 diamonds, and any other non-zero rank shows nothing and grants nothing.
            if (Convert.ToInt32(str_pvp_reward_rank) != 0) //등수 보상 지급
            {
                switch (Convert.ToInt32(str_pvp_reward_rank))
                {
                    case 1:
                        alertMessage_message.text = "축하드립니다.\nPVP 1위 보상이 지급되었습니다.\n\n+보석 30000개";
                        alertMessage_window.SetActive(true);
                        // Each grant reads the current total, adds the amount and saves at once.
                        ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 30000);
                        ObscuredPrefs.Save();
                        break;
                    case 2:
                        alertMessage_message.text = "축하드립니다.\nPVP 2위 보상이 지급되었습니다.\n\n+보석 20000개";
                        alertMessage_window.SetActive(true);
                        ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 20000);
                        ObscuredPrefs.Save();
                        break;
                    case 3:
                        alertMessage_message.text = "축하드립니다.\nPVP 3위 보상이 지급되었습니다.\n\n+보석 10000개";
                        alertMessage_window.SetActive(true);
                        ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 10000);
                        ObscuredPrefs.Save();
                        break;
                }
            }
            else //등수 보상이 아닌 스테이지 보상 지급
            {
                // With rank 0, the id picks a tier: 1 to 4 give 100, 5 gives 500, 6 to 9 give
                // 1000, and 10 to 15 give 1500, 2000, 2500, 3000, 4000 and 5000. Ids outside 1 to
                // 15 grant nothing; for example, id 7 adds 1000.
                int rewardId = Convert.ToInt32(str_pvp_reward);
                if (rewardId >= 1 && rewardId <= 4)
                {
                    alertMessage_message.text = "축하드립니다.\nPVP 보상이 지급되었습니다.\n\n+보석 100개";
                    alertMessage_window.SetActive(true);
                    ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 100);
                    ObscuredPrefs.Save();
                }
                else if (rewardId == 5)
                {
                    alertMessage_message.text = "축하드립니다.\nPVP 보상이 지급되었습니다.\n\n+보석 500개";
                    alertMessage_window.SetActive(true);
                    ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 500);
                    ObscuredPrefs.Save();
                }
                else if (rewardId >= 6 && rewardId <= 9)
                {
                    alertMessage_message.text = "축하드립니다.\nPVP 보상이 지급되었습니다.\n\n+보석 1000개";
                    alertMessage_window.SetActive(true);
                    ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 1000);
                    ObscuredPrefs.Save();
                }
                else if (rewardId == 10)
                {
                    alertMessage_message.text = "축하드립니다.\nPVP 보상이 지급되었습니다.\n\n+보석 1500개";
                    alertMessage_window.SetActive(true);
                    ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 1500);
                    ObscuredPrefs.Save();
                }
                else if (rewardId == 11)
                {
                    alertMessage_message.text = "축하드립니다.\nPVP 보상이 지급되었습니다.\n\n+보석 2000개";
                    alertMessage_window.SetActive(true);
                    ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 2000);
                    ObscuredPrefs.Save();
                }
                else if (rewardId == 12)
                {
                    alertMessage_message.text = "축하드립니다.\nPVP 보상이 지급되었습니다.\n\n+보석 2500개";
                    alertMessage_window.SetActive(true);
                    ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 2500);
                    ObscuredPrefs.Save();
                }
                else if (rewardId == 13)
                {
                    alertMessage_message.text = "축하드립니다.\nPVP 보상이 지급되었습니다.\n\n+보석 3000개";
                    alertMessage_window.SetActive(true);
                    ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 3000);
                    ObscuredPrefs.Save();
                }
                else if (rewardId == 14)
                {
                    alertMessage_message.text = "축하드립니다.\nPVP 보상이 지급되었습니다.\n\n+보석 4000개";
                    alertMessage_window.SetActive(true);
                    ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 4000);
                    ObscuredPrefs.Save();
                }
                else if (rewardId == 15)
                {
                    alertMessage_message.text = "축하드립니다.\nPVP 보상이 지급되었습니다.\n\n+보석 5000개";
                    alertMessage_window.SetActive(true);
                    ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 5000);
                    ObscuredPrefs.Save();
                }
            }
        }
    }

    /// <summary>
    /// Leaves pvp_info_windowIsShow alone, so the reward window underneath stays open.
    /// </summary>
    public void alertOkBtClicked()
    {
        alertMessage_window.SetActive(false);
    }

    /// <summary>
    /// Flips auto mode and swaps the sprite to match.
    /// </summary>
    public void pvp_auto_bt_click()
    {
        if (pvp_isAuto_now)
        {
            pvp_isAuto_now = false;
            pvp_auto_bt.GetComponent<Button>().image.sprite = spr_pvp_auto_bt[1];
        }
        else
        {
            pvp_auto_bt.GetComponent<Button>().image.sprite = spr_pvp_auto_bt[0];
            pvp_isAuto_now = true;
        }
    }

}
