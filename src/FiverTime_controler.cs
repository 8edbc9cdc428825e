/*
 * Runs a fever cycle. The self-restarting CountTime coroutine fills a slider gauge in 1% steps,
 * and when the gauge is full, or a potion forces it, isFiverTimeNow is switched on for a counted
 * number of one-second steps, after which a gold reward is computed. The three potion handlers
 * share the gauge, isFiverTimeNow and fiverCast_BonusTime, so potions 1 and 3 work only outside
 * fever and potion 2 only inside it. When a potion runs out, or fever ends without the
 * "isBuyed_noads2" key, a shared alert window opens. The water*Clk and fiverBonusGold flags record
 * which prompt is open, and the OK button turns them into unity_reward_* flags.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class FiverTime_controler : MonoBehaviour {

    public Slider fiverGaugeBarSlider;
    public int  fiverGaugeBarInt;
    public Text fiverGaugeBarText;
    /// <summary>
    /// Seconds for the gauge to go from 0% to 100%: each 1% step waits fiverTime / 100, so the
    /// default of 100 gives one step per second.
    /// </summary>
    public float fiverTime;
    /// <summary>
    /// Length of fever in one-second steps before any bonus; read from "fiverCastTime", default 15.
    /// </summary>
    public int fiverCastTime;
    /// <summary>
    /// Fever step counter; the filling branch of CountTime resets it to -1 on every step, and fever
    /// ends once it reaches fiverCastTime + fiverCast_BonusTime.
    /// </summary>
    public int fiverCnt      = -1;
    /// <summary>
    /// Gold reward computed when fever ends; -1 until the first fever finishes.
    /// </summary>
    public int fiverMoney    = -1;

    /// <summary>
    /// Extra fever steps, +5 for each use of potion 2 or potion 3; reset to 0 when fever ends.
    /// </summary>
    public int fiverCast_BonusTime = 0;

    /// <summary>
    /// Gates the potion handlers and selects which branch CountTime takes.
    /// </summary>
    public bool isFiverTimeNow = false;

    /// <summary>
    /// Static reference assigned in Start; CountTime reads the computed reward through it.
    /// </summary>
    public static FiverTime_controler fiver;

    public SpriteRenderer background;

    public GameObject fiverTime_Img;

    public GameObject fiverTime_Img_sub1;
    public GameObject fiverTime_Img_sub2;
    public GameObject fiverTime_Img_sub3;
    public GameObject fiverTime_Img_sub4;
    public GameObject fiverTime_Img_sub5;
    public GameObject fiverTime_Img_sub6;
    public GameObject fiverTime_Img_sub7;
    public GameObject fiverTime_Img_sub8;
    public GameObject fiverTime_Img_sub9;

    public GameObject fiver_water1;
    public GameObject fiver_water2;
    public GameObject fiver_water3;

    public Text fiver_water1_txt;
    public Text fiver_water2_txt;
    public Text fiver_water3_txt;

    public int water1_cnt;
    public int water2_cnt;
    public int water3_cnt;
    public int water4_cnt;

    /// <summary>
    /// Set by the OK button from the matching pending-prompt flag, marking which reward the
    /// rewarded ad was requested for.
    /// </summary>
    public bool unity_reward_water1 = false;
    public bool unity_reward_water2 = false;
    public bool unity_reward_water3 = false;
    public bool unity_reward_fiverGold = false;

    /// <summary>
    /// Pending-prompt flags: set when a prompt opens, cleared by either alert button.
    /// </summary>
    public bool water1Clk = false;
    public bool water2Clk = false;
    public bool water3Clk = false;
    public bool fiverBonusGold = false;

    public GameObject alertMessage_window;
    public GameObject alertMessage_okBt;
    public GameObject alertMessage_cancleBt;
    public Text alertMessage_message;

    public GameObject fiver_exit_message;

    public AudioClip bgm;
    public AudioClip fiver_bgm;

    public GameObject fiver_effect;
    public GameObject item_fb_portion1;
    public GameObject item_fb_portion2;
    public GameObject item_fb_portion3;
    /// <summary>
    /// Allocated with 100 null slots in Start; feddbackCnt wraps within that index range.
    /// </summary>
    public GameObject[] arr_item_feedback;
    public int feddbackCnt = 0;

	// Use this for initialization
	void Start () {
        // Resets the click and reward flags, loads or seeds the potion counts and timing values,
        // and wires the buttons. It then starts CountTime, whose first step runs right away and
        // divides fiverTime by 100, so fiverTime must be loaded first.
        feddbackCnt = 0;

        alertMessage_okBt.GetComponent<Button>().onClick.AddListener(alertOkBtClicked);
        alertMessage_cancleBt.GetComponent<Button>().onClick.AddListener(alertCancleBtClicked);

        arr_item_feedback = new GameObject[100];

        for (int i = 0; i < 100; i++)
        {
            arr_item_feedback[i] = null;
        }

        unity_reward_water1     = false;
        unity_reward_water2     = false;
        unity_reward_water3     = false;
        water1Clk               = false;
        water2Clk               = false;
        water3Clk               = false;
        fiverBonusGold          = false;
        unity_reward_fiverGold  = false;

        // Only the "water1_cnt" key is tested. If it exists, all three counts are read; otherwise
        // all three are seeded with 2 and saved together, so the keys are written as a set.
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("water1_cnt"))
        {
            water1_cnt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("water1_cnt");
            water2_cnt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("water2_cnt");
            water3_cnt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("water3_cnt");
        }
        else
        {
            water1_cnt = 2;
            water2_cnt = 2;
            water3_cnt = 2;

            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("water1_cnt", water1_cnt);
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("water2_cnt", water2_cnt);
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("water3_cnt", water3_cnt);
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Save();

        }

        // Labels are read back from prefs rather than from the fields, so they show what was
        // stored.
        fiver_water1_txt.text = "x" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("water1_cnt");
        fiver_water2_txt.text = "x" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("water2_cnt");
        fiver_water3_txt.text = "x" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("water3_cnt");

        fiver_water1.GetComponent<Button>().onClick.AddListener(() =>
        {
            water1_click();
        });


        fiver_water2.GetComponent<Button>().onClick.AddListener(() =>
        {
            water2_click();
        });

        fiver_water3.GetComponent<Button>().onClick.AddListener(() =>
        {
            water3_click();
        });

        // Returns the first FiverTime_controler on this GameObject, which is this component when
        // only one is attached.
        fiver = this.gameObject.GetComponent<FiverTime_controler>();

        // These fallback values are not written to prefs here.
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("fivertime"))
        { fiverTime = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetFloat("fivertime"); }
        else
        { fiverTime = 100f; }

        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("fiverCastTime"))
        { fiverCastTime = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("fiverCastTime"); }
        else
        { fiverCastTime = 15; }

        // Started by name. Every branch of CountTime starts a new copy of itself by name, so this
        // single call keeps the loop going.
        StartCoroutine("CountTime");

    }

    /// <summary>
    /// Potion 1, usable only outside fever, adds half a gauge, or starts fever at once when the
    /// gauge is already past half. Example: at 0.3 the gauge becomes 0.8 and shows 80%; at 0.6
    /// fever starts. At exactly 0.5 the else branch brings it to 1.0, and CountTime's full-gauge
    /// branch starts fever on its next step.
    /// </summary>
    public void water1_click()
    {
        if (water1_cnt > 0 && !isFiverTimeNow)
        {
            SoundManager.Instance.PlaySound("effect_sound_button");

            item_fb_portion1.SetActive(true);
            item_fb_portion2.SetActive(false);
            item_fb_portion3.SetActive(false);

            // Hides the feedback object after three seconds; the string form of StartCoroutine
            // passes this single argument.
            StartCoroutine("des_text", item_fb_portion1);

            // Wraps the counter so it stays within 0–99.
            feddbackCnt++;
            if (feddbackCnt > 99)
            {
                feddbackCnt = 0;
            }

            water1_cnt--;

            // This mission counter goes up once per potion use; mission_cnt_now4 goes up once per
            // fever start.
            GameSystem.gs.mission_cnt_now3++;

            // Saved right away, and the label is then refreshed from the saved value.
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("water1_cnt", water1_cnt);
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Save();

            fiver_water1_txt.text = "x" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("water1_cnt");

            if (fiverGaugeBarSlider.value > 0.5f)
            {
                // Same fever-start sequence as in water3_click and CountTime, so any change must
                // be made in all three places. The 100% written here is replaced by 0% in the same
                // call.
                fiverGaugeBarSlider.value = 1;
                fiverGaugeBarInt = (int)(fiverGaugeBarSlider.value * 100);
                fiverGaugeBarText.text = "" + fiverGaugeBarInt + "%";

                GameSystem.gs.mission_cnt_now4++;

                SoundManager.Instance.BGSoundSpeedOn();

                fiver_effect.SetActive(true);

                allow.aw.obj_man_fever.SetActive(true);

                isFiverTimeNow = true;
                fiverGaugeBarSlider.value = 0;
                fiverGaugeBarText.text = "0%";
                fiverTime_Img.SetActive(true);
                StartCoroutine(fiver_txt_disable(fiverTime_Img));
            }
            else
            {
                fiverGaugeBarSlider.value += 0.5f;
                fiverGaugeBarInt = (int)(fiverGaugeBarSlider.value * 100);
                fiverGaugeBarText.text = "" + fiverGaugeBarInt + "%";
            }
        }
        else if (water1_cnt <= 0 && !isFiverTimeNow)
        {
            SoundManager.Instance.PlaySound("effect_sound_alert");

            water1Clk = true;
            buttonClick.bc.alertWindow_isOpened = true;
            alertMessage_message.text = "(물약부족) 동영상 광고를 시청하시고 \n마법의 물약 1개를 획득 하시겠습니까???";
            alertMessage_window.SetActive(true);
        }
        else
        {
            // Reached during fever, whether or not potions remain.
            SoundManager.Instance.PlaySound("effect_sound_alert");
        }
    }

    /// <summary>
    /// Potion 2 works only during fever and extends it by five one-second steps; with the default
    /// 15 steps, one use makes fever end at 20. The ad prompt appears only when the count is zero
    /// outside fever. Every other case only plays the alert sound.
    /// </summary>
    public void water2_click()
    {
        if (water2_cnt > 0 && isFiverTimeNow)
        {
            SoundManager.Instance.PlaySound("effect_sound_button");

            item_fb_portion1.SetActive(false);
            item_fb_portion2.SetActive(true);
            item_fb_portion3.SetActive(false);

            StartCoroutine("des_text", item_fb_portion2);

            feddbackCnt++;
            if (feddbackCnt > 99)
            {
                feddbackCnt = 0;
            }

            water2_cnt--;

            GameSystem.gs.mission_cnt_now3++;

            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("water2_cnt", water2_cnt);
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Save();

            fiver_water2_txt.text = "x" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("water2_cnt");
            fiverCast_BonusTime += 5;
        }
        else if (water2_cnt <= 0 && !isFiverTimeNow)
        {
            SoundManager.Instance.PlaySound("effect_sound_alert");

            water2Clk = true;
            buttonClick.bc.alertWindow_isOpened = true;
            alertMessage_message.text = "(물약부족) 동영상 광고를 시청하시고 \n마법의 묘약 1개를 획득 하시겠습니까???";
            alertMessage_window.SetActive(true);
        }
        else
        {
            SoundManager.Instance.PlaySound("effect_sound_alert");
        }
    }

    /// <summary>
    /// Potion 3, usable only outside fever, starts fever at once regardless of the gauge. It adds
    /// five bonus steps first, so with default settings that fever lasts 20 steps instead of 15.
    /// </summary>
    public void water3_click()
    {
        if (water3_cnt > 0 && !isFiverTimeNow)
        {
            SoundManager.Instance.PlaySound("effect_sound_button");

            item_fb_portion1.SetActive(false);
            item_fb_portion2.SetActive(false);
            item_fb_portion3.SetActive(true);

            StartCoroutine("des_text", item_fb_portion3);

            feddbackCnt++;
            if (feddbackCnt > 99)
            {
                feddbackCnt = 0;
            }

            water3_cnt--;

            GameSystem.gs.mission_cnt_now3++;

            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("water3_cnt", water3_cnt);
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Save();

            fiver_water3_txt.text = "x" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("water3_cnt");
            fiverCast_BonusTime += 5;

            // Same start sequence as in water1_click and CountTime's full-gauge branch.
            fiverGaugeBarSlider.value = 1;
            fiverGaugeBarInt = (int)(fiverGaugeBarSlider.value * 100);
            fiverGaugeBarText.text = "" + fiverGaugeBarInt + "%";

            GameSystem.gs.mission_cnt_now4++;
            
            SoundManager.Instance.BGSoundSpeedOn();

            fiver_effect.SetActive(true);

            allow.aw.obj_man_fever.SetActive(true);

            isFiverTimeNow = true;
            fiverGaugeBarSlider.value = 0;
            fiverGaugeBarText.text = "0%";
            fiverTime_Img.SetActive(true);
            StartCoroutine(fiver_txt_disable(fiverTime_Img));
        }
        else if (water3_cnt <= 0 && !isFiverTimeNow)
        {
            SoundManager.Instance.PlaySound("effect_sound_alert");

            water3Clk = true;
            buttonClick.bc.alertWindow_isOpened = true;
            alertMessage_message.text = "(물약부족) 동영상 광고를 시청하시고 \n신비의 묘약 1개를 획득 하시겠습니까???";
            alertMessage_window.SetActive(true);
        }
        else
        {
            SoundManager.Instance.PlaySound("effect_sound_alert");
        }
    }

    /// <summary>
    /// Converts whichever pending flags are set into unity_reward_* flags, closes the shared alert
    /// and the fever exit message, and then requests a rewarded ad. The pending flags are cleared
    /// here, so a second OK press without a new prompt marks nothing.
    /// </summary>
    public void alertOkBtClicked()
    {
        SoundManager.Instance.PlaySound("effect_sound_button");

        if (water1Clk)
        {
            water1Clk = false;
            unity_reward_water1 = true;
        }

        if (water2Clk)
        {
            water2Clk = false;
            unity_reward_water2 = true;
        }

        if (water3Clk)
        {
            water3Clk = false;
            unity_reward_water3 = true;
        }

        if (fiverBonusGold)
        {
            fiverBonusGold = false;
            unity_reward_fiverGold = true;
        }


        alertMessage_window.SetActive(false);
        buttonClick.bc.alertWindow_isOpened = false;

        UnityAdsHelper.unityads.ShowRewardedAd();
        fiver_exit_message.SetActive(false);
    }

    /// <summary>
    /// Declines the offer: clears all pending flags without setting any reward flag, and closes
    /// both windows.
    /// </summary>
    public void alertCancleBtClicked()
    {
        SoundManager.Instance.PlaySound("effect_sound_button");

        if (water1Clk)
        {
            water1Clk = false;
        }

        if (water2Clk)
        {
            water2Clk = false;
        }

        if (water3Clk)
        {
            water3Clk = false;
        }

        if (fiverBonusGold)
        {
            fiverBonusGold = false;
        }

        alertMessage_window.SetActive(false);
        buttonClick.bc.alertWindow_isOpened = false;
        fiver_exit_message.SetActive(false);
    }


    // Update is called once per frame
    void Update () {
	
        

    }

    void touch_fiver_img()
    {

    }

    /// <summary>
    /// Each run performs one step and then starts a fresh copy of itself by name. While filling, it
    /// adds 0.01 and waits fiverTime / 100 seconds, so the default 100 fills the gauge in about 100
    /// one-second steps. When full, it starts fever and restarts without waiting. During fever, it
    /// counts steps of one second each up to the limit, then ends fever and offers or grants the
    /// gold.
    /// </summary>
    IEnumerator CountTime()
    {
        if (fiverGaugeBarSlider.value < 1 && !isFiverTimeNow)
            {
                // Keeps the counter at -1 while filling, so the first fever step brings it to 0.
                fiverCnt = -1;
                fiverGaugeBarSlider.value += 0.01f;
                fiverGaugeBarInt = (int)(fiverGaugeBarSlider.value * 100);
                fiverGaugeBarText.text = "" + fiverGaugeBarInt + "%";

                // The next step starts only after this wait, so fiverTime / 100 is the interval
                // between 1% increments.
                yield return new WaitForSeconds(fiverTime / 100);
                StartCoroutine("CountTime");
            }
            else if (fiverGaugeBarSlider.value >= 1 && !isFiverTimeNow)
            {
                GameSystem.gs.mission_cnt_now4++;

                SoundManager.Instance.BGSoundSpeedOn();

                fiver_effect.SetActive(true);

                allow.aw.obj_man_fever.SetActive(true);

                isFiverTimeNow = true;
                fiverGaugeBarSlider.value = 0;
                fiverGaugeBarText.text = "0%";
                fiverTime_Img.SetActive(true);
                StartCoroutine(fiver_txt_disable(fiverTime_Img));

                StartCoroutine("CountTime");
            }
            else if(isFiverTimeNow)
            {

                // With fiverCastTime 15 and no bonus, steps 0 to 14 each wait one second and step
                // 15 ends fever, giving about 15 seconds. Bonus added mid-fever takes effect at
                // the next comparison.
                fiverCnt++;

                if (fiverCnt < (fiverCastTime + fiverCast_BonusTime))
                {
                    yield return new WaitForSeconds(1.0f);
                }
                else
                {
                    // Teardown mirrors the start sequence: sound speed, effect,
                    // allow.aw.obj_man_fever, and the bonus steps are all reset.
                    SoundManager.Instance.BGSoundSpeedOff();

                    fiver_effect.SetActive(false);

                    fiverCast_BonusTime = 0;

                    isFiverTimeNow = false;

                    allow.aw.obj_man_fever.SetActive(false);

                    // Reward: allowMoney is allow_Lv × 6 (6 without the key), and archerBonus is
                    // archerPassive_Lv × 10 percent of that, rounded up (10% without the key).
                    // Example: allow_Lv 3 and archerPassive_Lv 2 give 18 and ceil(3.6) = 4, so 22
                    // × 8000 = 176000 gold, or 17600000 with the gold pack key. With neither key:
                    // 6 + ceil(0.6) = 7, giving 56000.
                    int allowMoney = -1;
                    int archerBonus = -1;

                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("allow_Lv"))
                    { allowMoney = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("allow_Lv") * 6; }
                    else
                    { allowMoney = 6; }

                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("archerPassive_Lv"))
                    { archerBonus = (int)Mathf.Ceil(allowMoney / 100f * (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("archerPassive_Lv") * 10)); }
                    else
                    { archerBonus = (int)Mathf.Ceil(allowMoney / 100f * 10f); }

                // Only the presence of the "isBuyed_pack_gold2" key matters; its stored value is
                // not read.
                if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("isBuyed_pack_gold2"))
                {
                    fiverMoney = (allowMoney + archerBonus) * 8000;
                    fiverMoney = fiverMoney * 100;
                }
                else
                {
                    fiverMoney = (allowMoney + archerBonus) * 8000;
                }


                // Without "isBuyed_noads2" the gold is only offered through the ad prompt, with
                // fiverBonusGold telling the OK button to mark unity_reward_fiverGold. With the
                // key, the gold is added directly.
                if (!CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("isBuyed_noads2"))
                {
                    buttonClick.bc.alertWindow_isOpened = true;
                    alertMessage_message.text = "동영상 광고를 시청하시고\n" + fiverMoney + "  무료골드를 획득하시겠습니까??";
                    alertMessage_window.SetActive(true);
                    fiver_exit_message.SetActive(true);

                    fiverBonusGold = true;
                }
                else
                {
                    // fiver is this component once Start has run, so fiver.fiverMoney is the value
                    // just computed. The updated total is saved as a string under "LongMoney".
                    GameSystem.gs.money += fiver.fiverMoney;
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("LongMoney", GameSystem.gs.money + string.Empty);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Save();

                    buttonClick.bc.alertWindow_isOpened = true;
                    Debug.Log("축하드립니다. \n" + fiver.fiverMoney + "골드를 획득하셨습니다.");
                    buttonClick.bc.alertMessage_message2.text = "축하드립니다. \n" + fiver.fiverMoney + "골드를 획득하셨습니다.";
                    buttonClick.bc.alertMessage_window2.SetActive(true);
                }

                }

                // Runs after every fever step, including the final one, so once fever ends the
                // next copy immediately takes the filling branch.
                StartCoroutine("CountTime");

            }
    }

    /// <summary>
    /// Plays the fever banner. The nine sub images appear one by one 0.1 s apart, then blink off
    /// and on three times at 0.2 s intervals and stay on for 0.5 s. Finally everything, including
    /// fiverTime_Img, is hidden, about 2.6 seconds in all.
    /// </summary>
    IEnumerator fiver_txt_disable(GameObject obj)
    {
        yield return new WaitForSeconds(0.1f);
        fiverTime_Img_sub1.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        fiverTime_Img_sub2.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        fiverTime_Img_sub3.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        fiverTime_Img_sub4.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        fiverTime_Img_sub5.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        fiverTime_Img_sub6.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        fiverTime_Img_sub7.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        fiverTime_Img_sub8.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        fiverTime_Img_sub9.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        fiverTime_Img_sub1.SetActive(false);
        fiverTime_Img_sub2.SetActive(false);
        fiverTime_Img_sub3.SetActive(false);
        fiverTime_Img_sub4.SetActive(false);
        fiverTime_Img_sub5.SetActive(false);
        fiverTime_Img_sub6.SetActive(false);
        fiverTime_Img_sub7.SetActive(false);
        fiverTime_Img_sub8.SetActive(false);
        fiverTime_Img_sub9.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        fiverTime_Img_sub1.SetActive(true);
        fiverTime_Img_sub2.SetActive(true);
        fiverTime_Img_sub3.SetActive(true);
        fiverTime_Img_sub4.SetActive(true);
        fiverTime_Img_sub5.SetActive(true);
        fiverTime_Img_sub6.SetActive(true);
        fiverTime_Img_sub7.SetActive(true);
        fiverTime_Img_sub8.SetActive(true);
        fiverTime_Img_sub9.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        fiverTime_Img_sub1.SetActive(false);
        fiverTime_Img_sub2.SetActive(false);
        fiverTime_Img_sub3.SetActive(false);
        fiverTime_Img_sub4.SetActive(false);
        fiverTime_Img_sub5.SetActive(false);
        fiverTime_Img_sub6.SetActive(false);
        fiverTime_Img_sub7.SetActive(false);
        fiverTime_Img_sub8.SetActive(false);
        fiverTime_Img_sub9.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        fiverTime_Img_sub1.SetActive(true);
        fiverTime_Img_sub2.SetActive(true);
        fiverTime_Img_sub3.SetActive(true);
        fiverTime_Img_sub4.SetActive(true);
        fiverTime_Img_sub5.SetActive(true);
        fiverTime_Img_sub6.SetActive(true);
        fiverTime_Img_sub7.SetActive(true);
        fiverTime_Img_sub8.SetActive(true);
        fiverTime_Img_sub9.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        fiverTime_Img_sub1.SetActive(false);
        fiverTime_Img_sub2.SetActive(false);
        fiverTime_Img_sub3.SetActive(false);
        fiverTime_Img_sub4.SetActive(false);
        fiverTime_Img_sub5.SetActive(false);
        fiverTime_Img_sub6.SetActive(false);
        fiverTime_Img_sub7.SetActive(false);
        fiverTime_Img_sub8.SetActive(false);
        fiverTime_Img_sub9.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        fiverTime_Img_sub1.SetActive(true);
        fiverTime_Img_sub2.SetActive(true);
        fiverTime_Img_sub3.SetActive(true);
        fiverTime_Img_sub4.SetActive(true);
        fiverTime_Img_sub5.SetActive(true);
        fiverTime_Img_sub6.SetActive(true);
        fiverTime_Img_sub7.SetActive(true);
        fiverTime_Img_sub8.SetActive(true);
        fiverTime_Img_sub9.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        fiverTime_Img_sub1.SetActive(false);
        fiverTime_Img_sub2.SetActive(false);
        fiverTime_Img_sub3.SetActive(false);
        fiverTime_Img_sub4.SetActive(false);
        fiverTime_Img_sub5.SetActive(false);
        fiverTime_Img_sub6.SetActive(false);
        fiverTime_Img_sub7.SetActive(false);
        fiverTime_Img_sub8.SetActive(false);
        fiverTime_Img_sub9.SetActive(false);

        fiverTime_Img.SetActive(false);
    }

    /// <summary>
    /// Hides the given object after three seconds; clearing obj only changes the local parameter.
    /// </summary>
    IEnumerator des_text(GameObject obj)
    {
        yield return new WaitForSeconds(3.0f);
        obj.SetActive(false);
        obj = null;
    }
    
}
