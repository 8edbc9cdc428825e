/*
 * Shows a panel of twelve missions and lets the player trade mission progress for rewards. Start
 * stores this instance in a static field, hooks up the close button and twelve reward buttons, and
 * fills the panel from state on GameSystem.gs. Each reward button calls get_reward_item with its
 * own index. That method checks the saved completion string and the progress count, takes off a
 * fixed cost, grants pvp_key or diamond, and saves everything through ObscuredPrefs. Entries 8 and
 * 9 keep their progress only in ObscuredPrefs, not in GameSystem.gs fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

using CodeStage.AntiCheat.ObscuredTypes;


public class TabControler2 : MonoBehaviour
{

    public GameObject window2_tab1;

    public GameObject closeBt;

    public GameObject window;

    /// <summary>
    /// Reward buttons indexed 0 to 11; Start reads the first twelve, so the array needs at least
    /// twelve entries, and button i maps to case i of get_reward_item.
    /// </summary>
    public Button[] mission_get_reward_bt;

    /// <summary>
    /// One completion mark per mission, at the same index as its button and score text; it is
    /// visible only while that mission's completion string is "true".
    /// </summary>
    public GameObject[] mission_mark_img;

    /// <summary>
    /// Progress labels, each showing the current count, a slash, and the mission's maximum.
    /// </summary>
    public Text[] score;

    /// <summary>
    /// Static handle to the panel, set in Start, so other scripts can reach it; it stays null until
    /// Start has run.
    /// </summary>
    public static TabControler2 tc2;

    void Start()
    {
        tc2 = this;
        initMissionData();
        closeBt.GetComponent<Button>().onClick.AddListener (closeWin);

        // Counts the buttons separately from i; both run 0 to 11 in step.
        int btnNo = 0;
        for (int i = 0; i < 12; i++)
        {
            // Each lambda captures its own copy. Capturing btnNo directly would make all twelve
            // buttons share one variable, which holds 12 when the loop ends, so every click would
            // call get_reward_item(12), match no case and do nothing.
            var seBtnNo = btnNo;
            mission_get_reward_bt[btnNo].GetComponent<Button>().onClick.AddListener(() =>
            {
                get_reward_item(seBtnNo);
            });
            btnNo = btnNo + 1;
        }
        initMissionData();
    }

    void Update()
    {
    }

    /// <summary>
    /// Refreshes marks and labels from current state without writing anything, so it can be called
    /// again after progress changes; all three arrays must hold at least twelve entries or indexing
    /// throws.
    /// </summary>
    public void initMissionData()
    {
        // init
        for(int i = 0; i < 12; ++i)
        {
            mission_mark_img[i].SetActive(false);
            // Only the exact string "true" shows the mark; "false", any other text or a null entry
            // hides it.
            if (GameSystem.gs.isCompleted_Mission[i] == "true")
            {
                mission_mark_img[i].SetActive(true);
            }
            else
            {
                mission_mark_img[i].SetActive(false);
            }
        }

        // The label is built by string concatenation, so a count of 750 with a maximum of 1000
        // reads "750/1000".
        score[0].text = GameSystem.gs.mission_cnt_now1 + "/" + GameSystem.gs.mission1_cnt_max;
        score[1].text = GameSystem.gs.mission_cnt_now2 + "/" + GameSystem.gs.mission2_cnt_max;
        score[2].text = GameSystem.gs.mission_cnt_now3 + "/" + GameSystem.gs.mission3_cnt_max;
        score[3].text = GameSystem.gs.mission_cnt_now4 + "/" + GameSystem.gs.mission4_cnt_max;
        score[4].text = GameSystem.gs.mission_cnt_now5 + "/" + GameSystem.gs.mission5_cnt_max;
        score[5].text = GameSystem.gs.mission_cnt_now6 + "/" + GameSystem.gs.mission6_cnt_max;
        score[6].text = GameSystem.gs.mission_cnt_now7 + "/" + GameSystem.gs.mission7_cnt_max;
        score[7].text = GameSystem.gs.mission_cnt_now8 + "/" + GameSystem.gs.mission8_cnt_max;
        // Entries 8 and 9 take the current count from ObscuredPrefs keys rather than
        // GameSystem.gs, matching where get_reward_item stores them.
        score[8].text = ObscuredPrefs.GetInt("mission_cnt_now9") + "/" + GameSystem.gs.mission9_cnt_max;
        score[9].text = ObscuredPrefs.GetInt("mission_cnt_now10") + "/" + GameSystem.gs.mission10_cnt_max;
        score[10].text = GameSystem.gs.mission_cnt_now11 + "/" + GameSystem.gs.mission11_cnt_max;
        score[11].text = GameSystem.gs.mission_cnt_now12 + "/" + GameSystem.gs.mission12_cnt_max;
    }

    /// <summary>
    /// Takes the button index 0 to 11; any other value matches no case and changes nothing. Every
    /// case gates on the completion string saved in ObscuredPrefs, not the in-memory array, plus
    /// the count covering the cost. On success it plays the button sound, subtracts the cost,
    /// updates the label, grants the reward and saves. It clears the completion flag only when the
    /// remainder can no longer pay. On failure it only plays the alert sound.
    /// </summary>
    public void get_reward_item(int i)
    {
        switch (i)
        {
            case 0:
                // Costs 1000 progress for 2 pvp_key. With 2300 the first press leaves 1300 and
                // keeps the mark; a second press leaves 300 and clears it.
                if (ObscuredPrefs.GetString("isCompleted_Mission[0]") == "true" && GameSystem.gs.mission_cnt_now1 >= 1000)
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    GameSystem.gs.mission_cnt_now1 -= 1000;
                    score[i].text = GameSystem.gs.mission_cnt_now1 + "/" + GameSystem.gs.mission1_cnt_max;
                    // pvp_key is kept only in ObscuredPrefs here: it is read, increased and
                    // written back under the same key.
                    ObscuredPrefs.SetInt("pvp_key", ObscuredPrefs.GetInt("pvp_key") + 2);
                    // Saves the reduced count so it survives a restart; the in-memory field was
                    // already lowered above.
                    ObscuredPrefs.SetInt("mission_cnt_now1", GameSystem.gs.mission_cnt_now1);
                    ObscuredPrefs.Save();

                    // While the remainder still covers another payment the flag stays "true", so
                    // the same mission can be claimed repeatedly until its count drops below the
                    // cost.
                    if (GameSystem.gs.mission_cnt_now1 < 1000)
                    {
                        ObscuredPrefs.SetString("isCompleted_Mission[0]", "false");
                        ObscuredPrefs.Save();
                        // Reads the value back from storage so the in-memory array holds the same
                        // "false" that was just saved.
                        GameSystem.gs.isCompleted_Mission[i] = ObscuredPrefs.GetString("isCompleted_Mission[0]");
                        mission_mark_img[i].SetActive(false);
                    }
                }
                else
                {
                    // Failure path: neither the count, the reward nor the flag changes, only the
                    // alert sound plays.
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                }

                break;
            case 1:
                // Costs 5000 progress for 5 pvp_key; 12000 allows two claims and leaves 2000.
                if (ObscuredPrefs.GetString("isCompleted_Mission[1]") == "true" && GameSystem.gs.mission_cnt_now2 >= 5000)
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    GameSystem.gs.mission_cnt_now2 -= 5000;
                    score[i].text = GameSystem.gs.mission_cnt_now2 + "/" + GameSystem.gs.mission2_cnt_max;
                    ObscuredPrefs.SetInt("pvp_key", ObscuredPrefs.GetInt("pvp_key") + 5);
                    ObscuredPrefs.SetInt("mission_cnt_now2", GameSystem.gs.mission_cnt_now2);
                    ObscuredPrefs.Save();

                    if (GameSystem.gs.mission_cnt_now2 < 5000)
                    {
                        ObscuredPrefs.SetString("isCompleted_Mission[1]", "false");
                        ObscuredPrefs.Save();
                        GameSystem.gs.isCompleted_Mission[i] = ObscuredPrefs.GetString("isCompleted_Mission[1]");
                        mission_mark_img[i].SetActive(false);
                    }
                }
                else
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                }

                break;
            case 2:
                // Costs 10 progress for 5 pvp_key; 25 allows two claims and leaves 5.
                if (ObscuredPrefs.GetString("isCompleted_Mission[2]") == "true" && GameSystem.gs.mission_cnt_now3 >= 10)
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    GameSystem.gs.mission_cnt_now3 -= 10;
                    score[i].text = GameSystem.gs.mission_cnt_now3 + "/" + GameSystem.gs.mission3_cnt_max;
                    ObscuredPrefs.SetInt("pvp_key", ObscuredPrefs.GetInt("pvp_key") + 5);
                    ObscuredPrefs.SetInt("mission_cnt_now3", GameSystem.gs.mission_cnt_now3);
                    ObscuredPrefs.Save();

                    if (GameSystem.gs.mission_cnt_now3 < 10)
                    {
                        ObscuredPrefs.SetString("isCompleted_Mission[2]", "false");
                        ObscuredPrefs.Save();
                        GameSystem.gs.isCompleted_Mission[i] = ObscuredPrefs.GetString("isCompleted_Mission[2]");
                        mission_mark_img[i].SetActive(false);
                    }
                }
                else
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                }

                break;
            case 3:
                // Same cost and reward as the previous case: 10 progress for 5 pvp_key.
                if (ObscuredPrefs.GetString("isCompleted_Mission[3]") == "true" && GameSystem.gs.mission_cnt_now4 >= 10)
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    GameSystem.gs.mission_cnt_now4 -= 10;
                    score[i].text = GameSystem.gs.mission_cnt_now4 + "/" + GameSystem.gs.mission4_cnt_max;
                    ObscuredPrefs.SetInt("pvp_key", ObscuredPrefs.GetInt("pvp_key") + 5);
                    ObscuredPrefs.SetInt("mission_cnt_now4", GameSystem.gs.mission_cnt_now4);
                    ObscuredPrefs.Save();

                    if (GameSystem.gs.mission_cnt_now4 < 10)
                    {
                        ObscuredPrefs.SetString("isCompleted_Mission[3]", "false");
                        ObscuredPrefs.Save();
                        GameSystem.gs.isCompleted_Mission[i] = ObscuredPrefs.GetString("isCompleted_Mission[3]");
                        mission_mark_img[i].SetActive(false);
                    }
                }
                else
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                }

                break;
            case 4:
                // Costs 1 progress for 20 pvp_key; a count of 1 drops to 0 on the first claim,
                // which clears the flag at once.
                if (ObscuredPrefs.GetString("isCompleted_Mission[4]") == "true" && GameSystem.gs.mission_cnt_now5 >= 1)
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    GameSystem.gs.mission_cnt_now5 -= 1;
                    score[i].text = GameSystem.gs.mission_cnt_now5 + "/" + GameSystem.gs.mission5_cnt_max;
                    ObscuredPrefs.SetInt("pvp_key", ObscuredPrefs.GetInt("pvp_key") + 20);
                    ObscuredPrefs.SetInt("mission_cnt_now5", GameSystem.gs.mission_cnt_now5);
                    ObscuredPrefs.Save();

                    if (GameSystem.gs.mission_cnt_now5 < 1)
                    {
                        ObscuredPrefs.SetString("isCompleted_Mission[4]", "false");
                        ObscuredPrefs.Save();
                        GameSystem.gs.isCompleted_Mission[i] = ObscuredPrefs.GetString("isCompleted_Mission[4]");
                        mission_mark_img[i].SetActive(false);
                    }
                }
                else
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                }

                break;
            case 5:
                // Costs 10 progress for 5 pvp_key.
                if (ObscuredPrefs.GetString("isCompleted_Mission[5]") == "true" && GameSystem.gs.mission_cnt_now6 >= 10)
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    GameSystem.gs.mission_cnt_now6 -= 10;
                    score[i].text = GameSystem.gs.mission_cnt_now6 + "/" + GameSystem.gs.mission6_cnt_max;
                    ObscuredPrefs.SetInt("pvp_key", ObscuredPrefs.GetInt("pvp_key") + 5);
                    ObscuredPrefs.SetInt("mission_cnt_now6", GameSystem.gs.mission_cnt_now6);
                    ObscuredPrefs.Save();

                    if (GameSystem.gs.mission_cnt_now6 < 10)
                    {
                        ObscuredPrefs.SetString("isCompleted_Mission[5]", "false");
                        ObscuredPrefs.Save();
                        GameSystem.gs.isCompleted_Mission[i] = ObscuredPrefs.GetString("isCompleted_Mission[5]");
                        mission_mark_img[i].SetActive(false);
                    }
                }
                else
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                }

                break;
            case 6:
                // From here on the reward is diamond instead of pvp_key: 1 progress for 5 diamond.
                if (ObscuredPrefs.GetString("isCompleted_Mission[6]") == "true" && GameSystem.gs.mission_cnt_now7 >= 1)
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    GameSystem.gs.mission_cnt_now7 -= 1;
                    score[i].text = GameSystem.gs.mission_cnt_now7 + "/" + GameSystem.gs.mission7_cnt_max;
                    // diamond is raised in memory first, then saved from that value, so
                    // GameSystem.gs and storage agree.
                    GameSystem.gs.diamond += 5;
                    ObscuredPrefs.SetInt("diamond", GameSystem.gs.diamond);
                    ObscuredPrefs.SetInt("mission_cnt_now7", GameSystem.gs.mission_cnt_now7);
                    ObscuredPrefs.Save();

                    if (GameSystem.gs.mission_cnt_now7 < 1)
                    {
                        ObscuredPrefs.SetString("isCompleted_Mission[6]", "false");
                        ObscuredPrefs.Save();
                        GameSystem.gs.isCompleted_Mission[i] = ObscuredPrefs.GetString("isCompleted_Mission[6]");
                        mission_mark_img[i].SetActive(false);
                    }
                }
                else
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                }

                break;
            case 7:
                // Costs 1 progress for 5 diamond.
                if (ObscuredPrefs.GetString("isCompleted_Mission[7]") == "true" && GameSystem.gs.mission_cnt_now8 >= 1)
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    GameSystem.gs.mission_cnt_now8 -= 1;
                    score[i].text = GameSystem.gs.mission_cnt_now8 + "/" + GameSystem.gs.mission8_cnt_max;
                    GameSystem.gs.diamond += 5;
                    ObscuredPrefs.SetInt("diamond", GameSystem.gs.diamond);
                    ObscuredPrefs.SetInt("mission_cnt_now8", GameSystem.gs.mission_cnt_now8);
                    ObscuredPrefs.Save();

                    if (GameSystem.gs.mission_cnt_now8 < 1)
                    {
                        ObscuredPrefs.SetString("isCompleted_Mission[7]", "false");
                        ObscuredPrefs.Save();
                        GameSystem.gs.isCompleted_Mission[i] = ObscuredPrefs.GetString("isCompleted_Mission[7]");
                        mission_mark_img[i].SetActive(false);
                    }
                }
                else
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                }

                break;
            case 8:
                // Costs 100 progress for 20 diamond. The count exists only in ObscuredPrefs, so it
                // is read, checked and reduced there; 250 becomes 150, and the flag stays set.
                if (ObscuredPrefs.GetString("isCompleted_Mission[8]") == "true" && ObscuredPrefs.GetInt("mission_cnt_now9") >= 100)
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    // Writes the reduced count before the label reads it again, so the label shows
                    // the stored value.
                    ObscuredPrefs.SetInt("mission_cnt_now9", ObscuredPrefs.GetInt("mission_cnt_now9") - 100);
                    ObscuredPrefs.Save();
                    score[i].text = ObscuredPrefs.GetInt("mission_cnt_now9") + "/" + GameSystem.gs.mission9_cnt_max;
                    GameSystem.gs.diamond += 20;
                    ObscuredPrefs.SetInt("diamond", GameSystem.gs.diamond);
                    ObscuredPrefs.Save();

                    // The count is read from storage again here because no in-memory copy of this
                    // count is kept.
                    if (ObscuredPrefs.GetInt("mission_cnt_now9") < 100)
                    {
                        ObscuredPrefs.SetString("isCompleted_Mission[8]", "false");
                        ObscuredPrefs.Save();
                        GameSystem.gs.isCompleted_Mission[i] = ObscuredPrefs.GetString("isCompleted_Mission[8]");
                        mission_mark_img[i].SetActive(false);
                    }
                }
                else
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                }

                break;
            case 9:
                // Costs 500 progress for 50 diamond, with progress kept only in ObscuredPrefs;
                // 1200 allows two claims and leaves 200.
                if (ObscuredPrefs.GetString("isCompleted_Mission[9]") == "true" && ObscuredPrefs.GetInt("mission_cnt_now10") >= 500)
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    ObscuredPrefs.SetInt("mission_cnt_now10", ObscuredPrefs.GetInt("mission_cnt_now10") - 500);
                    ObscuredPrefs.Save();
                    score[i].text = ObscuredPrefs.GetInt("mission_cnt_now10") + "/" + GameSystem.gs.mission10_cnt_max;
                    GameSystem.gs.diamond += 50;
                    ObscuredPrefs.SetInt("diamond", GameSystem.gs.diamond);
                    ObscuredPrefs.Save();

                    if (ObscuredPrefs.GetInt("mission_cnt_now10") < 500)
                    {
                        ObscuredPrefs.SetString("isCompleted_Mission[9]", "false");
                        ObscuredPrefs.Save();
                        GameSystem.gs.isCompleted_Mission[i] = ObscuredPrefs.GetString("isCompleted_Mission[9]");
                        mission_mark_img[i].SetActive(false);
                    }
                }
                else
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                }

                break;
            case 10:
                // Costs 1 progress for 100 diamond.
                if (ObscuredPrefs.GetString("isCompleted_Mission[10]") == "true" && GameSystem.gs.mission_cnt_now11 >= 1)
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    GameSystem.gs.mission_cnt_now11 -= 1;
                    score[i].text = GameSystem.gs.mission_cnt_now11 + "/" + GameSystem.gs.mission11_cnt_max;
                    GameSystem.gs.diamond += 100;
                    ObscuredPrefs.SetInt("diamond", GameSystem.gs.diamond);
                    ObscuredPrefs.SetInt("mission_cnt_now11", GameSystem.gs.mission_cnt_now11);
                    ObscuredPrefs.Save();

                    if (GameSystem.gs.mission_cnt_now11 < 1)
                    {
                        ObscuredPrefs.SetString("isCompleted_Mission[10]", "false");
                        ObscuredPrefs.Save();
                        GameSystem.gs.isCompleted_Mission[i] = ObscuredPrefs.GetString("isCompleted_Mission[10]");
                        mission_mark_img[i].SetActive(false);
                    }
                }
                else
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                }

                break;
            case 11:
                // Costs 1 progress for 200 diamond.
                if (ObscuredPrefs.GetString("isCompleted_Mission[11]") == "true" && GameSystem.gs.mission_cnt_now12 >= 1)
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    GameSystem.gs.mission_cnt_now12 -= 1;
                    score[i].text = GameSystem.gs.mission_cnt_now12 + "/" + GameSystem.gs.mission12_cnt_max;
                    GameSystem.gs.diamond += 200;
                    ObscuredPrefs.SetInt("diamond", GameSystem.gs.diamond);
                    ObscuredPrefs.SetInt("mission_cnt_now12", GameSystem.gs.mission_cnt_now12);
                    ObscuredPrefs.Save();

                    if (GameSystem.gs.mission_cnt_now12 < 1)
                    {
                        ObscuredPrefs.SetString("isCompleted_Mission[11]", "false");
                        ObscuredPrefs.Save();
                        GameSystem.gs.isCompleted_Mission[i] = ObscuredPrefs.GetString("isCompleted_Mission[11]");
                        mission_mark_img[i].SetActive(false);
                    }
                }
                else
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                }

                break;
        }
    }

    /// <summary>
    /// Runs from the close button wired in Start: it hides the window and leaves all mission state
    /// untouched.
    /// </summary>
    public void closeWin()
    {
        SoundManager.Instance.PlaySound("effect_sound_button");
        window.SetActive(false);
        // Clears the open flag on buttonClick.bc so code that checks it treats this window as
        // closed.
        buttonClick.bc.isWindow1Open = false;
    }
}
