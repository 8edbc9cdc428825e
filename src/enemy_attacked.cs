/*
 * Handles hits on the PvP opponent: each arrow trigger rolls a dodge against the opponent's avoid
 * stat, or else computes damage from saved player stats and artifact counts and takes it off the
 * HP slider. Short-lived arrow, blood and text effects are spawned into three 100-slot ring arrays
 * and faded and destroyed on timers. When the slider reaches zero, a static game-over flag is set,
 * which stops further hits. timeDelay then shows the win window and starts setMyinfo. setMyinfo
 * awards points and diamonds by rank difference, saves them and posts the player's combat stats to
 * the ranking server.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Timers;

using CodeStage.AntiCheat.ObscuredTypes;

public class enemy_attacked : MonoBehaviour
{
    /// <summary>
    /// Static handle set in Start, so other scripts can reach this component once it has started.
    /// </summary>
    public static enemy_attacked e_at;

    //이미지 그리기   
    public GameObject imageTargetAllow;
    public Sprite spr_targetAllow;
    /// <summary>
    /// Ring buffer of spawned arrow effects. Start replaces it with 100 empty slots, and
    /// int_tar_allow_index picks the next slot to overwrite.
    /// </summary>
    public GameObject[] TargetAllow;
    /// <summary>
    /// Next slot in TargetAllow. It wraps from 99 back to 0 after each arrow hit.
    /// </summary>
    public int int_tar_allow_index;

    public GameObject imageBlood;
    /// <summary>
    /// Needs at least six entries, because a hit picks index 0–5 at random.
    /// </summary>
    public Sprite[] spr_targetBlood;
    public GameObject[] Blood;
    public int int_tar_blood_index;

    public GameObject enery_Bar; //적HP바   
    public GameObject imageTargetText;
    public GameObject[] TargetText;
    public int int_tar_text_index;

    /// <summary>
    /// Picks red text and a higher rise for the damage number. Nothing in this class assigns it.
    /// </summary>
    bool isCritical;

    /// <summary>
    /// Cleared on death, so later arrows skip all hit handling.
    /// </summary>
    public bool isAlive = true;

    float enemyHP_max; //적 최대 체력

    /// <summary>
    /// Rebuilt on every hit as max HP times the slider value, so the slider is the stored HP.
    /// </summary>
    public float enemyHP_now; //적 현재 체력

    void Start()
    {
        // Assigned in Start, not Awake, so e_at stays null until this object's first frame.
        e_at = this;
        imageTargetAllow.GetComponent<SpriteRenderer>().sprite = spr_targetAllow;
        imageBlood.GetComponent<SpriteRenderer>().sprite = spr_targetBlood[0];
        // Start allocates these arrays and throws away anything assigned in the inspector. Each
        // holds 100 references that later hits overwrite in turn.
        TargetText = new GameObject[100];
        TargetAllow = new GameObject[100];
        Blood = new GameObject[100];
        for (int i = 0; i < 100; i++)
        {
            TargetAllow[i] = null;
            Blood[i] = null;
            TargetText[i] = null;
        }
    }

    void attacked_me() //아처가 공격
    {

    }

    void attacked_enemy() // 적이 공격
    {

    }

    /// <summary>
    /// Unity calls this when a collider enters this object's trigger. Only colliders tagged
    /// "allow_me" do anything, and only while the game is not over and this enemy is alive.
    /// </summary>
    void OnTriggerEnter(Collider coll)
    { //총알 충돌 시

        // allow_pvp.isGameover is shared with the player side. Once either side sets it, hits here
        // are ignored.
        if (allow_pvp.isGameover)
            return;
        // Max HP is re-read from the scene on every hit, so a changed opponent takes effect at
        // once.
        enemyHP_max = PvpScene.pvpscne.enemyInfo_PVPhp;
        // The slider value is treated as the fraction of max HP left. Example: max 2000 and value
        // 0.4 give 800 HP now.
        enemyHP_now = enemyHP_max * enery_Bar.GetComponent<Slider>().value;
        // A single random height is shared by the arrow and blood effects, so the blood appears
        // where the arrow landed.
        float tmp_target_y = Random.Range(-2.7f, -0.3f); //피의 위치
        float tmp_bullet_x = Random.Range(7.75f, 8.35f); //총알 x로딩
        float tmp_blood_x = Random.Range(8.0f, 8.1f);

        switch (coll.tag)
        {
            case "allow_me":
                // Guards against hits arriving in the same frames as the death handling below.
                if (isAlive) //몬스터가 살아있다면
                {
                    // Random.Range with ints excludes the upper bound, so the roll is 1–100
                    // inclusive.
                    int tmp_allow_rate = Random.Range(1, 101); //회피율
                    int tmp_avoid = PvpScene.pvpscne.enemyInfo_PVPavoid;
                    // Each artifact count in slot 4 lowers the opponent's dodge chance. Example:
                    // avoid 30 with artifact3_cnt[4] = 2 gives 30 − 8 = 22. If the result is zero
                    // or below, a roll of 1 or more can never dodge.
                    tmp_avoid = tmp_avoid
                        - ObscuredPrefs.GetInt("artifact2_cnt[4]") * 2
                        - ObscuredPrefs.GetInt("artifact3_cnt[4]") * 4
                        - ObscuredPrefs.GetInt("artifact4_cnt[4]") * 8
                        - ObscuredPrefs.GetInt("artifact5_cnt[4]") * 10;
                    // Dodge when the roll is at most the adjusted avoid. Example: avoid 22 means
                    // rolls 1–22, a 22% chance.
                    if (tmp_allow_rate <= tmp_avoid) //회피성공
                    {
                        SoundManager.Instance.PlaySound("effect_sound_avoid_allow");
                        float tmp_text_x = Random.Range(4.5f, 6.0f);

                        // On a dodge, the arrow copy is spawned and sent on to x = 12 in 0.4 s, so
                        // it flies past the target.
                        TargetAllow[int_tar_allow_index] = Instantiate(imageTargetAllow, new Vector3(tmp_bullet_x, tmp_target_y, 0), Quaternion.identity) as GameObject;
                        iTween.MoveTo(TargetAllow[int_tar_allow_index], iTween.Hash(
                            "x", 12.0f, "y", tmp_target_y, "time", 0.4f));
                        desAllow(TargetAllow[int_tar_allow_index]);

                        // Floating miss text at x 8 drifts left to a random x of 4.5–6.0 while
                        // rising to y 1.3.
                        TargetText[int_tar_text_index] = Instantiate(imageTargetText, new Vector3(8, 0.5f, 0), Quaternion.identity) as GameObject;
                        TargetText[int_tar_text_index].GetComponent<TextMesh>().characterSize = 0.45f;
                        TargetText[int_tar_text_index].GetComponent<TextMesh>().color = Color.red;
                        TargetText[int_tar_text_index].GetComponent<TextMesh>().text = "회피!";
                        iTween.MoveTo(TargetText[int_tar_text_index], iTween.Hash("x", tmp_text_x, "y", 1.3f, "time", 0.5f));
                    }
                    else //일반 회피실패 
                    {
                        SoundManager.Instance.PlaySound("effect_sound_allowHit");
                        // The upper bound 6 is excluded, so one of the five hurt sounds is chosen
                        // at random.
                        int rand = Random.Range(1, 6);
                        if (rand == 1)
                        {
                            SoundManager.Instance.PlaySound("effect_sound_attacked1");
                        }
                        else if (rand == 2)
                        {
                            SoundManager.Instance.PlaySound("effect_sound_attacked2");
                        }
                        else if (rand == 3)
                        {
                            SoundManager.Instance.PlaySound("effect_sound_attacked3");
                        }
                        else if (rand == 4)
                        {
                            SoundManager.Instance.PlaySound("effect_sound_attacked4");
                        }
                        else if (rand == 5)
                        {
                            SoundManager.Instance.PlaySound("effect_sound_attacked5");
                        }

                        // On a hit, the arrow copy stays where it struck and only fades out.
                        TargetAllow[int_tar_allow_index] = Instantiate(imageTargetAllow, new Vector3(tmp_bullet_x, tmp_target_y, 0), Quaternion.identity) as GameObject;
                        desAllow(TargetAllow[int_tar_allow_index]);

                        //피효과
                        int tmp_rand = Random.Range(0, 6); //피표시 무작위로
                        // The prefab's own sprite is swapped before Instantiate, so the new copy
                        // takes the random blood frame. The prefab keeps that sprite until the
                        // next hit changes it.
                        imageBlood.GetComponent<SpriteRenderer>().sprite = spr_targetBlood[tmp_rand];
                        Blood[int_tar_blood_index] = Instantiate(imageBlood, new Vector3(tmp_blood_x, tmp_target_y, 0), Quaternion.identity) as GameObject;
                        StartCoroutine(desBlood(Blood[int_tar_blood_index]));

                        //데미지계산   
                        int tmp_att_one = -1;
                        int tmp_att_two = -1;
                        // Base attack is 6 per arrow level, or 6 when no level is saved. Example:
                        // allow_Lv 5 gives 30.
                        if (ObscuredPrefs.HasKey("allow_Lv"))
                            tmp_att_one = ObscuredPrefs.GetInt("allow_Lv") * 6;
                        else
                            tmp_att_one = 6;

                        // Passive bonus is 10% of base attack per passive level, rounded up.
                        // Example: base 30 and passive level 3 give ceil(0.3 × 30) = 9.
                        if (ObscuredPrefs.HasKey("archerPassive_Lv"))
                            tmp_att_two = (int)Mathf.Ceil(((tmp_att_one) / 100f) * (ObscuredPrefs.GetInt("archerPassive_Lv") * 10));
                        else
                            tmp_att_two = (int)Mathf.Ceil(((tmp_att_one) / 100f) * 10f);

                        float tmp_total_damage = -1;
                        // Flat stats are added, read as 0 when the keys are missing.
                        tmp_total_damage = tmp_att_one + tmp_att_two + ObscuredPrefs.GetInt("arhcer_pass") + ObscuredPrefs.GetInt("arhcer_attack");
                        // Flat artifact bonus: every count in slots 7 and 8 adds 100, 500, 700,
                        // 1200 or 1700 by artifact tier.
                        tmp_total_damage = tmp_total_damage
                        + ObscuredPrefs.GetInt("artifact1_cnt[7]") * 100
                        + ObscuredPrefs.GetInt("artifact1_cnt[8]") * 100
                        + ObscuredPrefs.GetInt("artifact2_cnt[7]") * 500
                        + ObscuredPrefs.GetInt("artifact2_cnt[8]") * 500
                        + ObscuredPrefs.GetInt("artifact3_cnt[7]") * 700
                        + ObscuredPrefs.GetInt("artifact3_cnt[8]") * 700
                        + ObscuredPrefs.GetInt("artifact4_cnt[7]") * 1200
                        + ObscuredPrefs.GetInt("artifact4_cnt[8]") * 1200
                        + ObscuredPrefs.GetInt("artifact5_cnt[7]") * 1700
                        + ObscuredPrefs.GetInt("artifact5_cnt[8]") * 1700;

                        Debug.Log("total damage0 : " + tmp_total_damage);
                        // Percent bonus: slots 0 and 2 add 2, 8, 10, 15 or 20 percent per count by
                        // tier. Example: 1000 damage with artifact2_cnt[0] = 1 and
                        // artifact3_cnt[2] = 1 gives 1000 + 18% = 1180.
                        tmp_total_damage += (float)(tmp_total_damage / 100.0 * (
                        ObscuredPrefs.GetInt("artifact1_cnt[0]") * 2 +
                        ObscuredPrefs.GetInt("artifact1_cnt[2]") * 2 +
                        ObscuredPrefs.GetInt("artifact2_cnt[0]") * 8 +
                        ObscuredPrefs.GetInt("artifact2_cnt[2]") * 8 +
                        ObscuredPrefs.GetInt("artifact3_cnt[0]") * 10 +
                        ObscuredPrefs.GetInt("artifact3_cnt[2]") * 10 +
                        ObscuredPrefs.GetInt("artifact4_cnt[0]") * 15 +
                        ObscuredPrefs.GetInt("artifact4_cnt[2]") * 15 +
                        ObscuredPrefs.GetInt("artifact5_cnt[0]") * 20 +
                        ObscuredPrefs.GetInt("artifact5_cnt[2]") * 20));
                        Debug.Log("total damage1 : " + tmp_total_damage);
                        // The opponent's defense is subtracted after the percent bonus, so defense
                        // is not scaled by it.
                        tmp_total_damage = tmp_total_damage - PvpScene.pvpscne.enemyInfo_PVPdef;

                        Debug.Log("total damage2 : " + tmp_total_damage);
                        // Clamped at zero, so a high defense cannot heal the opponent.
                        if (tmp_total_damage < 0)
                            tmp_total_damage = 0;

                        //크리티컬효과
                        if (isCritical)
                        {
                            TargetText[int_tar_text_index] = Instantiate(imageTargetText, new Vector3(8, 1.5f, 0), Quaternion.identity) as GameObject;
                            TargetText[int_tar_text_index].GetComponent<TextMesh>().characterSize = 0.4f;
                            TargetText[int_tar_text_index].GetComponent<TextMesh>().color = Color.red;
                            TargetText[int_tar_text_index].GetComponent<TextMesh>().text = "-" + string.Format("{0:F0}", tmp_total_damage);
                        }
                        else
                        {
                            TargetText[int_tar_text_index] = Instantiate(imageTargetText, new Vector3(8, 1.5f, 0), Quaternion.identity) as GameObject;
                            TargetText[int_tar_text_index].GetComponent<TextMesh>().characterSize = 0.4f;
                            TargetText[int_tar_text_index].GetComponent<TextMesh>().color = Color.black;
                            TargetText[int_tar_text_index].GetComponent<TextMesh>().text = "-" + string.Format("{0:F0}", tmp_total_damage);
                        }
                        // Critical numbers rise to y 2.5 and normal ones to y 2, both from y 1.5
                        // over 0.5 s.
                        if (isCritical)
                        {
                            iTween.MoveTo(TargetText[int_tar_text_index], iTween.Hash("x", 8f, "y", 2.5f, "time", 0.5f));
                        }
                        else
                        {
                            iTween.MoveTo(TargetText[int_tar_text_index], iTween.Hash("x", 8f, "y", 2f, "time", 0.5f));
                        }

                        //HP바에 뎀지량 빼기
                        enemyHP_now -= tmp_total_damage;
                        // The slider drops by damage as a fraction of max HP, since the *100/100
                        // cancels out. Example: 150 damage against 1000 max HP takes 0.15 off. The
                        // slider's own range decides whether the value goes below zero.
                        enery_Bar.GetComponent<Slider>().value -= tmp_total_damage / enemyHP_max * 100 / 100;
                        Debug.Log("total damage2 : " + tmp_total_damage);
                    }
                    // Runs for both dodge and hit, so the text just written in either branch is
                    // always faded and destroyed.
                    desText(TargetText[int_tar_text_index]);
                    // All three ring indices move together on every handled arrow, including
                    // dodges that spawn no blood. Each wraps after 99, so a slot is reused only
                    // after 100 more arrows.
                    int_tar_text_index++;
                    int_tar_allow_index++;
                    int_tar_blood_index++;
                    if (int_tar_text_index > 99)
                        int_tar_text_index = 0;
                    if (int_tar_allow_index > 99)
                        int_tar_allow_index = 0;
                    if (int_tar_blood_index > 99)
                        int_tar_blood_index = 0;

                    // Death is read from the slider alone, not from enemyHP_now. The isGameover
                    // check means the win is handled only once.
                    if (enery_Bar.GetComponent<Slider>().value <= 0 && !allow_pvp.isGameover) //몬스터가 죽었을 때
                    {
                        isAlive = false;
                        SoundManager.Instance.PlaySound("effect_sound_pvpDie2");

                        // Setting the shared flag makes every later trigger on this object return
                        // at the top of OnTriggerEnter.
                        allow_pvp.isGameover = true;
                        // The presence of mission_cnt_now1 decides the branch. If it exists,
                        // counters 9 and 10 are incremented; if not, both are set to 1. Save
                        // writes them straight away.
                        if (ObscuredPrefs.HasKey("mission_cnt_now1"))
                        {
                            ObscuredPrefs.SetInt("mission_cnt_now9", ObscuredPrefs.GetInt("mission_cnt_now9") + 1);
                            ObscuredPrefs.SetInt("mission_cnt_now10", ObscuredPrefs.GetInt("mission_cnt_now10") + 1);

                            ObscuredPrefs.Save();
                        }
                        else
                        {
                            ObscuredPrefs.SetInt("mission_cnt_now9", 1);
                            ObscuredPrefs.SetInt("mission_cnt_now10", 1);

                            ObscuredPrefs.Save();
                        }

                        // The player-side dead-cut coroutine runs on this component, alongside the
                        // one-second delay before the result window.
                        StartCoroutine(allow_pvp.aw_pvp.archerDeadCut());
                        StartCoroutine(timeDelay());
                    }
                }
                break;
        }

    }

    void Update()
    {
    }

    /// <summary>
    /// Blood splash animation: nine steps 0.05 s apart grow the scale from 0.06 to 0.1 and lower
    /// alpha from 0.9 to 0.4. After about 0.45 s, desBlood2 handles the final fade and removal.
    /// </summary>
    IEnumerator desBlood(GameObject obj)
    {

        yield return new WaitForSeconds(0.05f);
        obj.transform.localScale = new Vector3(0.06f, 0.06f, 0);
        obj.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);

        yield return new WaitForSeconds(0.05f);
        obj.transform.localScale = new Vector3(0.065f, 0.065f, 0);
        obj.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.8f);

        yield return new WaitForSeconds(0.05f);
        obj.transform.localScale = new Vector3(0.07f, 0.07f, 0);
        obj.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.7f);

        yield return new WaitForSeconds(0.05f);
        obj.transform.localScale = new Vector3(0.075f, 0.075f, 0);
        obj.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.6f);

        yield return new WaitForSeconds(0.05f);
        obj.transform.localScale = new Vector3(0.08f, 0.08f, 0);
        obj.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.5f);

        yield return new WaitForSeconds(0.05f);
        obj.transform.localScale = new Vector3(0.085f, 0.085f, 0);
        obj.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.5f);

        yield return new WaitForSeconds(0.05f);
        obj.transform.localScale = new Vector3(0.09f, 0.09f, 0);
        obj.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.5f);

        yield return new WaitForSeconds(0.05f);
        obj.transform.localScale = new Vector3(0.095f, 0.095f, 0);
        obj.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.4f);

        yield return new WaitForSeconds(0.05f);
        obj.transform.localScale = new Vector3(0.1f, 0.1f, 0);
        obj.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.4f);

        // The same object is passed on. The code assumes nothing else destroyed it during the 0.45
        // s of steps.
        desBlood2(obj);

    }

    /// <summary>
    /// Fades alpha to 0 over a random 0.1–0.2 s and destroys the object at that same moment. The
    /// iTween completion callback names a method on the faded object itself.
    /// </summary>
    void desBlood2(GameObject obj)
    {
        float tmp_time = Random.Range(0.1f, 0.2f);
        iTween.FadeTo(obj, iTween.Hash("a", 0f, "time", tmp_time, "delay", 0f, "easetype",
            "easeOutBounce", "oncomplete", "AnimationFinishCollisionTree", "oncompletetarget", obj));
        // Destroy is timed to the fade length, so the object disappears when its fade ends.
        Destroy(obj, tmp_time);
        obj = null;
    }

    /// <summary>
    /// Arrow cleanup: the fade starts after 0.3 s and lasts a random 0.5–1 s. Destroy is scheduled
    /// after the fade duration alone, without the 0.3 s delay.
    /// </summary>
    void desAllow(GameObject obj)
    {
        float time = Random.Range(0.5f, 1f);
        iTween.FadeTo(obj, iTween.Hash("a", 0f, "time", time, "delay", 0.3f, "easetype",
            "easeOutBounce", "oncomplete", "AnimationFinishCollisionTree", "oncompletetarget", obj));
        // Clearing the parameter only affects this local copy. The array slot still holds the
        // reference until it is overwritten.
        Destroy(obj, time);
        obj = null;
    }

    /// <summary>
    /// Text cleanup: holds for 0.5 s, fades over 0.5 s, then is destroyed at 1.0 s, when the fade
    /// finishes.
    /// </summary>
    void desText(GameObject obj)
    {
        float time = 0.5f;
        iTween.FadeTo(obj, iTween.Hash("a", 0f, "time", time, "delay", 0.5f, "easetype",
            "easeOutBounce", "oncomplete", "AnimationFinishCollisionTree", "oncompletetarget", obj));
        Destroy(obj, 0.5f + time);
        obj = null;
    }

    /// <summary>
    /// After one second, shows the win window, hides the lose window, enables the go and quit
    /// buttons, then starts the reward and upload coroutine.
    /// </summary>
    public IEnumerator timeDelay()
    {
        yield return new WaitForSeconds(1.0f);
        PvpScene.pvpscne.pvp_win_window.SetActive(true);
        PvpScene.pvpscne.pvp_lose_window.SetActive(false);
        PvpScene.pvpscne.pvp_go_bt.SetActive(true);
        PvpScene.pvpscne.pvp_quit_bt.SetActive(true);
        StartCoroutine(setMyinfo());
    }

    /// <summary>
    /// Waits one second and then triggers the same handler as the PvP go button.
    /// </summary>
    public IEnumerator pvpRestart()
    {
        yield return new WaitForSeconds(1.0f);
        PvpScene.pvpscne.pvp_go_bt_Click();
    }

    //pvp 결과저장
    public IEnumerator setMyinfo()
    {
        Debug.Log("setMyinfo");
        string strID = ObscuredPrefs.GetString("gameID");
        // The ID uses EscapeDataString, which also encodes reserved characters such as & and =, so
        // it cannot break the query string. The numeric fields use EscapeUriString.
        string esStrID = System.Uri.EscapeDataString(strID);

        int intMyInfo_PVPdegree = ObscuredPrefs.GetInt("myInfo_PVPdegree");
        int intEnemyInfo_PVPdegree = ObscuredPrefs.GetInt("enemyInfo_PVPdegree");

        int intPet1 = ObscuredPrefs.GetInt("pet1_cnt");
        // Pet levels are read before the reward branches. They do not change during this method.
        string strPet1 = System.Uri.EscapeUriString("" + intPet1);

        int intPet2 = ObscuredPrefs.GetInt("pet1_2_cnt");
        string strPet2 = System.Uri.EscapeUriString("" + intPet2);

        // Holds the points awarded. Every branch below sets it before it is added to
        // myInfo_PVPpoint.
        ObscuredInt tmp_pvpPoing = -1;
        // Reward table. With equal ranks, points are 5, or 10 with isBuyed_2pvp1, or 20 with
        // isBuyed_2pvp2 (2pvp2 wins if both exist). Diamonds are 3, or 6 with isBuyed_pvp2.
        if (intMyInfo_PVPdegree == intEnemyInfo_PVPdegree) //나와 적 계급 동일
        {
            if (ObscuredPrefs.HasKey("isBuyed_2pvp1") || ObscuredPrefs.HasKey("isBuyed_2pvp2"))
            {
                if (ObscuredPrefs.HasKey("isBuyed_2pvp2"))
                {
                    PvpScene.pvpscne.gameRewardScore.text = "+20점";
                    tmp_pvpPoing = 20;
                }
                else
                {
                    PvpScene.pvpscne.gameRewardScore.text = "+10점";
                    tmp_pvpPoing = 10;
                }
            }
            else
            {
                PvpScene.pvpscne.gameRewardScore.text = "+5점";
                tmp_pvpPoing = 5;
            }
            
            ObscuredPrefs.SetInt("myInfo_PVPpoint", ObscuredPrefs.GetInt("myInfo_PVPpoint") + tmp_pvpPoing);
            ObscuredPrefs.Save();
            if (ObscuredPrefs.HasKey("isBuyed_pvp2"))
            {
                PvpScene.pvpscne.gameRewardDia.text = "+6개";
                ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 6);
            }
            else
            {
                PvpScene.pvpscne.gameRewardDia.text = "+3개";
                ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 3);
            }
            ObscuredPrefs.Save();
            PvpScene.pvpscne.RewardWindow.SetActive(true);
        }
        else if (intMyInfo_PVPdegree < intEnemyInfo_PVPdegree) //상대레벨이 더 높으면
        {
            // Opponent ranked higher: the base is 5 plus the rank gap, times 1, 2 or 4 by the same
            // purchase keys. Example: gap 2 with isBuyed_2pvp2 gives (5 + 2) × 4 = 28. Diamonds
            // are 5, or 10 with isBuyed_pvp2.
            if (ObscuredPrefs.HasKey("isBuyed_2pvp1") || ObscuredPrefs.HasKey("isBuyed_2pvp2"))
            {
                if (ObscuredPrefs.HasKey("isBuyed_2pvp2"))
                {
                    PvpScene.pvpscne.gameRewardScore.text = "+" + (5 + (intEnemyInfo_PVPdegree - intMyInfo_PVPdegree)) * 4 + "점";
                    tmp_pvpPoing = (5 + (intEnemyInfo_PVPdegree - intMyInfo_PVPdegree)) * 4;
                }

                else
                {
                    PvpScene.pvpscne.gameRewardScore.text = "+" + (5 + (intEnemyInfo_PVPdegree - intMyInfo_PVPdegree)) * 2 + "점";
                    tmp_pvpPoing = (5 + (intEnemyInfo_PVPdegree - intMyInfo_PVPdegree)) * 2;
                }
                
            }
            else
            {
                PvpScene.pvpscne.gameRewardScore.text = "+" + (5 + (intEnemyInfo_PVPdegree - intMyInfo_PVPdegree)) + "점";
                tmp_pvpPoing = (5 + (intEnemyInfo_PVPdegree - intMyInfo_PVPdegree));
            }

            ObscuredPrefs.SetInt("myInfo_PVPpoint", ObscuredPrefs.GetInt("myInfo_PVPpoint") + tmp_pvpPoing);
            ObscuredPrefs.Save();
            if (ObscuredPrefs.HasKey("isBuyed_pvp2"))
            {
                PvpScene.pvpscne.gameRewardDia.text = "+10개";
                ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 10);
            }
            else
            {
                PvpScene.pvpscne.gameRewardDia.text = "+5개";
                ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 5);
            }
            ObscuredPrefs.Save();
            PvpScene.pvpscne.RewardWindow.SetActive(true);
        }
        else if (intMyInfo_PVPdegree > intEnemyInfo_PVPdegree)
        {
            // Player ranked four or more above the opponent: a flat 1 point, doubled to 2 or
            // quadrupled to 4 by the purchase keys. Diamonds are 1, or 2 with isBuyed_pvp2.
            if (intMyInfo_PVPdegree - intEnemyInfo_PVPdegree >= 4)
            {
                if (ObscuredPrefs.HasKey("isBuyed_2pvp1") || ObscuredPrefs.HasKey("isBuyed_2pvp2"))
                {
                    if (ObscuredPrefs.HasKey("isBuyed_2pvp2"))
                    {
                        PvpScene.pvpscne.gameRewardScore.text = "+" + (1 + 3) + "점";
                        tmp_pvpPoing = 1 + 3;
                    }

                    else
                    {
                        PvpScene.pvpscne.gameRewardScore.text = "+" + (1 + 1) + "점";
                        tmp_pvpPoing = 1 + 1;
                    }
                    
                }
                else
                {
                    PvpScene.pvpscne.gameRewardScore.text = "+" + 1 + "점";
                    tmp_pvpPoing = 1;
                }

                ObscuredPrefs.SetInt("myInfo_PVPpoint", ObscuredPrefs.GetInt("myInfo_PVPpoint") + tmp_pvpPoing);
                ObscuredPrefs.Save();
                if (ObscuredPrefs.HasKey("isBuyed_pvp2"))
                {
                    PvpScene.pvpscne.gameRewardDia.text = "+" + 2 + "개";
                    ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 2);
                }
                else
                {
                    PvpScene.pvpscne.gameRewardDia.text = "+" + 1 + "개";
                    ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 1);
                }
                ObscuredPrefs.Save();
                PvpScene.pvpscne.RewardWindow.SetActive(true);
            }
            else
            {
                // Player ranked 1–3 above the opponent: 5 minus the gap, times the multiplier.
                // Example: gap 3 with only isBuyed_2pvp1 gives (5 − 3) × 2 = 4. The smallest
                // result here is 2, at gap 3 with no purchase.
                if (ObscuredPrefs.HasKey("isBuyed_2pvp1") || ObscuredPrefs.HasKey("isBuyed_2pvp2"))
                {
                    if (ObscuredPrefs.HasKey("isBuyed_2pvp2"))
                    {
                        PvpScene.pvpscne.gameRewardScore.text = "+" + (5 - (intMyInfo_PVPdegree - intEnemyInfo_PVPdegree)) * 4 + "점";
                        tmp_pvpPoing = (5 - (intMyInfo_PVPdegree - intEnemyInfo_PVPdegree)) * 4;
                    }

                    else
                    {
                        PvpScene.pvpscne.gameRewardScore.text = "+" + (5 - (intMyInfo_PVPdegree - intEnemyInfo_PVPdegree)) * 2 + "점";
                        tmp_pvpPoing = (5 - (intMyInfo_PVPdegree - intEnemyInfo_PVPdegree)) * 2;
                    }
                    
                }

                else
                {
                    PvpScene.pvpscne.gameRewardScore.text = "+" + ((5 - (intMyInfo_PVPdegree - intEnemyInfo_PVPdegree))) + "점";
                    tmp_pvpPoing = (5 - (intMyInfo_PVPdegree - intEnemyInfo_PVPdegree));
                }
                

                ObscuredPrefs.SetInt("myInfo_PVPpoint", ObscuredPrefs.GetInt("myInfo_PVPpoint") + tmp_pvpPoing);
                ObscuredPrefs.Save();
                if (ObscuredPrefs.HasKey("isBuyed_pvp2"))
                {
                    PvpScene.pvpscne.gameRewardDia.text = "+" + 2 + "개";
                    ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 2);
                }
                else
                {

                    PvpScene.pvpscne.gameRewardDia.text = "+" + 1 + "개";
                    ObscuredPrefs.SetInt("diamond", ObscuredPrefs.GetInt("diamond") + 1);
                }
                ObscuredPrefs.Save();
                PvpScene.pvpscne.RewardWindow.SetActive(true);
            }
        }

        // The rank and the newly updated point total are re-read from prefs, so the upload carries
        // the value saved above.
        string strMyInfo_PVPdegree = System.Uri.EscapeUriString("" + ObscuredPrefs.GetInt("myInfo_PVPdegree"));
        string strMyInfo_PVPpoint = System.Uri.EscapeUriString("" + ObscuredPrefs.GetInt("myInfo_PVPpoint"));

        // The request key is the MD5 of the unescaped ID followed by the new point total. The
        // receiving side must hash the same concatenation, in that order, to match.
        string Key = buttonClick.getMD5(strID + ObscuredPrefs.GetInt("myInfo_PVPpoint") + "");

        string strEnemyInfo_PVPdegree = "" + ObscuredPrefs.GetInt("enemyInfo_PVPdegree");

        // Uploaded HP is the saved max HP plus a flat artifact bonus from slot 5: 100, 500, 700,
        // 1200 or 1700 per count by tier.
        float hp = ObscuredPrefs.GetFloat("arhcer_HP_max") +
            ObscuredPrefs.GetInt("artifact1_cnt[5]") * 100 +
            ObscuredPrefs.GetInt("artifact2_cnt[5]") * 500 +
            ObscuredPrefs.GetInt("artifact3_cnt[5]") * 700 +
            ObscuredPrefs.GetInt("artifact4_cnt[5]") * 1200 +
            ObscuredPrefs.GetInt("artifact5_cnt[5]") * 1700;

        // Percent HP bonus from slot 3. Example: hp 1000 with artifact2_cnt[3] = 1 gives 1000 + 8%
        // = 1080. It is truncated to an int for the upload.
        float hp2 = hp + (hp / 100 * (
        ObscuredPrefs.GetInt("artifact1_cnt[3]") * 2 +
        ObscuredPrefs.GetInt("artifact2_cnt[3]") * 8 +
        ObscuredPrefs.GetInt("artifact3_cnt[3]") * 10 +
        ObscuredPrefs.GetInt("artifact4_cnt[3]") * 15 +
        ObscuredPrefs.GetInt("artifact5_cnt[3]") * 20));
        Debug.Log("hp2 : " + hp2);

        string strMyhp = System.Uri.EscapeUriString("" + (int)hp2);

        int def = ObscuredPrefs.GetInt("arhcer_def_max") +
                ObscuredPrefs.GetInt("artifact1_cnt[6]") * 100 +
        ObscuredPrefs.GetInt("artifact2_cnt[6]") * 500 +
        ObscuredPrefs.GetInt("artifact3_cnt[6]") * 700 +
        ObscuredPrefs.GetInt("artifact4_cnt[6]") * 1200 +
        ObscuredPrefs.GetInt("artifact5_cnt[6]") * 1700;

        // Defense uses flat slot 6 and percent slot 1 in the same pattern. The percent part is
        // truncated to an int before it is added.
        int def2 = def + (int)((def / 100.0) * (
        ObscuredPrefs.GetInt("artifact1_cnt[1]") * 2 +
        ObscuredPrefs.GetInt("artifact2_cnt[1]") * 8 +
        ObscuredPrefs.GetInt("artifact3_cnt[1]") * 10 +
        ObscuredPrefs.GetInt("artifact4_cnt[1]") * 15 +
        ObscuredPrefs.GetInt("artifact5_cnt[1]") * 20));

        string strMydef = System.Uri.EscapeUriString("" + def2);

        // Uploaded avoid adds only artifact1_cnt[4] × 2 to the base. The combat roll above uses
        // the tier 2–5 counts of the same slot.
        int avoid = ObscuredPrefs.GetInt("arhcer_atk_avoid") + ObscuredPrefs.GetInt("artifact1_cnt[4]") * 2;

        string strMyAtkAvoid = System.Uri.EscapeUriString("" + avoid);

        int art_attack = ObscuredPrefs.GetInt("arhcer_attack");

        art_attack += ObscuredPrefs.GetInt("artifact1_cnt[7]") * 100;
        art_attack += ObscuredPrefs.GetInt("artifact2_cnt[7]") * 500;
        art_attack += ObscuredPrefs.GetInt("artifact3_cnt[7]") * 700;
        art_attack += ObscuredPrefs.GetInt("artifact4_cnt[7]") * 1200;
        art_attack += ObscuredPrefs.GetInt("artifact5_cnt[7]") * 1700;

        // Attack gets a percent bonus from slot 0 only. Example: 2000 with artifact4_cnt[0] = 1
        // gives 2000 + 300 = 2300. Pierce, below, uses slot 2 the same way.
        art_attack += (int)(art_attack / 100.0 * (
        ObscuredPrefs.GetInt("artifact1_cnt[0]") * 2 +
        ObscuredPrefs.GetInt("artifact2_cnt[0]") * 8 +
        ObscuredPrefs.GetInt("artifact3_cnt[0]") * 10 +
        ObscuredPrefs.GetInt("artifact4_cnt[0]") * 15 +
        ObscuredPrefs.GetInt("artifact5_cnt[0]") * 20));

        string strMyAtkPower = System.Uri.EscapeUriString("" + art_attack);

        int art_pass = ObscuredPrefs.GetInt("arhcer_pass");

        art_pass += ObscuredPrefs.GetInt("artifact1_cnt[8]") * 100;
        art_pass += ObscuredPrefs.GetInt("artifact2_cnt[8]") * 500;
        art_pass += ObscuredPrefs.GetInt("artifact3_cnt[8]") * 700;
        art_pass += ObscuredPrefs.GetInt("artifact4_cnt[8]") * 1200;
        art_pass += ObscuredPrefs.GetInt("artifact5_cnt[8]") * 1700;

        art_pass += (int)(art_pass / 100.0 * (
        ObscuredPrefs.GetInt("artifact1_cnt[2]") * 2 +
        ObscuredPrefs.GetInt("artifact2_cnt[2]") * 8 +
        ObscuredPrefs.GetInt("artifact3_cnt[2]") * 10 +
        ObscuredPrefs.GetInt("artifact4_cnt[2]") * 15 +
        ObscuredPrefs.GetInt("artifact5_cnt[2]") * 20));

        string strMyAtkpass = System.Uri.EscapeUriString("" + art_pass);

        // Attack speed is a float, so its string form follows the current culture's number format.
        string strMyAtkSpeed = System.Uri.EscapeUriString("" + ObscuredPrefs.GetFloat("arhcer_atk_apeed"));

        using WWW insertSetMyInfo = new WWW("http://pvp-rank.example/archer_allow_rank_myPvpInfoSetInsert4.php?" +
            "id=" + esStrID +
            "&pvp_degree=" + strMyInfo_PVPdegree +
            "&pvp_point=" + strMyInfo_PVPpoint +
            "&def_max=" + strMydef +
            "&hp_max=" + strMyhp +
            "&speed_attack=" + strMyAtkSpeed +
            "&pvp_avoid=" + strMyAtkAvoid +
            "&pvp_pass=" + strMyAtkpass +
            "&pvp_attack=" + strMyAtkPower +
            "&pet1_lv=" + strPet1 +
            "&pet2_lv=" + strPet2 +
            "&Key=" + Key);
        // The coroutine waits here until the request finishes. The response text is only logged,
        // and the reward is already saved locally whatever the server answers.
        yield return insertSetMyInfo;
        Debug.Log("setMyinfo: userCnt>" + insertSetMyInfo.text);
        // Refreshes the player's info from the server after the upload returns, so the shown rank
        // and points come from the new record.
        StartCoroutine(PvpScene.pvpscne.get_myInfo());
        // With either pvp purchase key, and the auto flag on after a 0.1 s pause, the next match
        // starts without waiting for the player.
        if (ObscuredPrefs.HasKey("isBuyed_pvp1") || ObscuredPrefs.HasKey("isBuyed_pvp2"))
        {
            yield return new WaitForSeconds(0.1f);
            if (pvp_infoButton.pi.pvp_isAuto_now)
            {
                PvpScene.pvpscne.pvp_go_bt_Click();
            }
        }
    }

}
