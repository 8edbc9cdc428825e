/*
 * Runs a timed two-archer duel. After gameStart, two Invoke loops that reschedule themselves fire
 * arrow clones: one from the left for the local player and one from the right for the opponent,
 * each with a three-frame bow animation. Update removes clones once they cross a far edge. A
 * coroutine counts TimerCnt down once per second from 20. At zero it compares the two health
 * sliders and either declares a draw or plays a death animation for the side with the lower bar.
 * The static isGameover flag halts every loop, and a draw also uploads the player's computed stats
 * through setMyinfo.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

public class allow_pvp : MonoBehaviour
{
	private void Awake()
	{
		// Exposes the instance so startTimer and other scripts can reach it through the static
		// field.
		allow_pvp.aw_pvp = this;
	}

	private void Start()
	{
		// TimerCnt and isGameover are static and outlive this component, so they are reset here
		// before a new round.
		allow_pvp.TimerCnt = 20;
		allow_pvp.isGameover = false;
		// The two arrow objects act only as hidden templates; each clone is activated on its own
		// after Instantiate.
		this.imageAllow.SetActive(false);
		this.imageAllow_pvp.SetActive(false);
		// These are six 100-slot ring buffers. Since index and index_pvp wrap at 100, the 101st
		// arrow reuses slot 0.
		this.obj_clone = new GameObject[100];
		this.obj_effect_man = new GameObject[100];
		this.obj_effect_allow = new GameObject[100];
		this.obj_clone_pvp = new GameObject[100];
		this.obj_effect_man_pvp = new GameObject[100];
		this.obj_effect_allow_pvp = new GameObject[100];
		for (int i = 0; i < 100; i++)
		{
			this.obj_effect_man[i] = null;
			this.obj_effect_allow[i] = null;
			this.obj_effect_man_pvp[i] = null;
			this.obj_effect_allow_pvp[i] = null;
			this.obj_clone[i] = null;
			this.obj_clone_pvp[i] = null;
		}
		// Instantiate copies the template, so every clone inherits this first sprite.
		this.imageAllow.GetComponent<SpriteRenderer>().sprite = this.spr_allow[0];
		this.imageAllow_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_allow_pvp[0];
	}

	public void gameStart()
	{
		allow_pvp.isGameover = false;
		this.archer_cut1();
		this.archer_cut1_pvp();
		allow_pvp.TimerCnt = 20;
		Debug.Log("gameStart: ");
		// The local fire interval is the stored attack speed minus 0.01, minus 0.04 per pet1 level
		// and 0.01 per pet1_2 level. For example, 1.0 with 3 and 5 gives 1.0 - 0.01 - (0.12 +
		// 0.05) = 0.82 seconds.
		this.autoAllowSpeed = ObscuredPrefs.GetFloat("arhcer_atk_apeed") - 0.01f - (ObscuredPrefs.GetInt("pet1_cnt") * 0.04f + ObscuredPrefs.GetInt("pet1_2_cnt") * 0.01f);
		// The opponent interval uses the same pet weighting on the PvpScene enemy fields, without
		// the extra 0.01.
		this.autoAllow_pvp_Speed = PvpScene.pvpscne.enemyInfo_PVPspdAk - (PvpScene.pvpscne.enemyInfo_PVPpet_lv1 * 0.04f + PvpScene.pvpscne.enemyInfo_PVPpet_lv2 * 0.01f);
		Debug.Log("start_ autoAllowSpeed: " + this.autoAllowSpeed);
		Debug.Log("start_ autoAllow_pvp_Speed: " + this.autoAllow_pvp_Speed);
		// The first shot comes after one full interval; each autoAllow call then schedules the
		// next one itself.
		Invoke("autoAllow", this.autoAllowSpeed);
		Invoke("autoAllow_pvp", this.autoAllow_pvp_Speed);
		StartCoroutine(this.startTimer());
	}

	/// <summary>
	/// Each run waits one second, decrements, and starts a fresh copy of itself unless the round
	/// ended. Twenty ticks therefore end the round about 20 seconds after gameStart.
	/// </summary>
	public IEnumerator startTimer()
	{
		yield return new WaitForSeconds(1f);
		allow_pvp.TimerCnt--;
		if (allow_pvp.TimerCnt <= 0)
		{
			isGameover = true;
			allow_pvp.TimerCnt = 20;
			Debug.Log("Timer Over");
			Debug.Log("myHP_now:" + me_attacked.m_at.myHP_now + ", enemyHP_now:" + enemy_attacked.e_at.enemyHP_now);

			// Equal bars mean a draw. Both sides are marked dead, the draw and reward windows open
			// with both reward labels at zero, and setMyinfo uploads stats.
			if (me_attacked.m_at.enery_Bar.GetComponent<Slider>().value == enemy_attacked.e_at.enery_Bar.GetComponent<Slider>().value) {
				me_attacked.m_at.isAlive = false;
				enemy_attacked.e_at.isAlive = false;
				isGameover = true;
				PvpScene.pvpscne.pvp_draw_window.SetActive(true);
				PvpScene.pvpscne.pvp_go_bt.SetActive(true);
				PvpScene.pvpscne.pvp_quit_bt.SetActive(true);
				PvpScene.pvpscne.RewardWindow.SetActive(true);
				PvpScene.pvpscne.gameRewardDia.text = "+0개";
				PvpScene.pvpscne.gameRewardScore.text = "+0점";
				StartCoroutine (setMyinfo ());
			}else if (me_attacked.m_at.enery_Bar.GetComponent<Slider>().value > enemy_attacked.e_at.enery_Bar.GetComponent<Slider>().value) {
				enemy_attacked.e_at.isAlive = false;
				SoundManager.Instance.PlaySound("effect_sound_pvpDie2");
				isGameover = true;
				StartCoroutine(allow_pvp.aw_pvp.archerDeadCut());
				StartCoroutine(enemy_attacked.e_at.timeDelay());
			}else if (me_attacked.m_at.enery_Bar.GetComponent<Slider>().value < enemy_attacked.e_at.enery_Bar.GetComponent<Slider>().value) {
				me_attacked.m_at.isAlive = false;
				SoundManager.Instance.PlaySound("effect_sound_pvpDie2");
				isGameover = true;
				StartCoroutine(allow_pvp.aw_pvp.archerMeDeadCut());
				StartCoroutine(me_attacked.m_at.timeDelay());
			}
		}

		// isGameover may also have been set elsewhere. Either way the tick chain stops here and
		// the count returns to 20.
		if (!isGameover)
		{
			StartCoroutine(this.startTimer());
		}
		else 
		{
			TimerCnt = 20;
		}
		// The label is written after the reset, so when the round ends it shows 20 rather than 0.
		this.timer.GetComponent<Text>().text = allow_pvp.TimerCnt + "";
	}

	private void archer_cut1()
	{
		if (!isGameover)
			this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_man[0];
	}

	/// <summary>
	/// Bow cycle: autoAllow shows frame 0, then every 0.06 s this shows frame 1, archer_cut3 shows
	/// frame 2, and archer_cut1 returns to frame 0. Each step checks isGameover so the death frames
	/// stay.
	/// </summary>
	private void archer_cut2()
	{
		if (!isGameover) {
			this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_man[1];
			Invoke ("archer_cut3", 0.06f);
		}
	}

	private void archer_cut3()
	{
		if (!isGameover) {
			this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_man[2];
			Invoke ("archer_cut1", 0.06f);
		}
	}

	private void archer_cut1_pvp()
	{
		if (!isGameover)
			this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_man_pvp[0];
	}

	private void archer_cut2_pvp()
	{
		if (!isGameover) {
			this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_man_pvp[1];
			Invoke ("archer_cut3_pvp", 0.06f);
		}
	}

	private void archer_cut3_pvp()
	{
		if (!isGameover) {
			this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_man_pvp[2];
			Invoke ("archer_cut1_pvp", 0.06f);
		}
	}

	/// <summary>
	/// Every frame, all 100 slots are scanned. Local arrows are removed once x passes 7 and
	/// opponent arrows once x drops below -6. Clearing the slot to null lets later scans skip it,
	/// and Unity's overloaded != also treats an already destroyed object as null.
	/// </summary>
	private void Update()
	{
		for (int i = 0; i < 100; i++) {
			if (this.obj_clone [i] != null) {
				if (this.obj_clone [i].transform.position.x > 7f) {
					UnityEngine.Object.Destroy(this.obj_clone [i]);
					this.obj_clone [i] = null;
					UnityEngine.Object.Destroy(this.obj_effect_allow [i]);
					this.obj_effect_allow [i] = null;
				}
			}
			if (this.obj_clone_pvp [i] != null) {
				if (this.obj_clone_pvp [i].transform.position.x < -6f) {
					UnityEngine.Object.Destroy(this.obj_clone_pvp [i]);
					this.obj_clone_pvp [i] = null;
					UnityEngine.Object.Destroy(this.obj_effect_allow_pvp [i]);
					this.obj_effect_allow_pvp [i] = null;
				}
			}
		}
	}

	public void autoAllow()
	{
		if (!isGameover) {
			SoundManager.Instance.PlaySound("effect_sound_allow");
			this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_man[0];
			Invoke ("archer_cut2", 0.06f);

			// The lane is y in [-1.2, -0.7]. The MoveTo target keeps the same y, so the arrow
			// flies level.
			float random_y = UnityEngine.Random.Range(0.0f, 0.5f);
			this.obj_clone[this.index] = UnityEngine.Object.Instantiate(this.imageAllow, new Vector3(-8f, random_y - 1.2f, 0f), Quaternion.identity);
			// iTween moves the clone from x=-8 toward x=15 over 4 seconds. Update destroys it
			// before it arrives.
			iTween.MoveTo(this.obj_clone[this.index], iTween.Hash(
					"x",
					15f,
					"y",
					random_y - 1.2f,
					"time",
					4f
				));
			// The clone must be activated here because the template was deactivated in Start.
			this.obj_clone[this.index].SetActive(true);

			this.index++;
			// On wrap the slot is overwritten whether or not its previous arrow is still alive.
			if (this.index == 100)
			{
				this.index = 0;
			}
			// Rescheduling only while the round runs is what stops the loop once isGameover turns
			// true.
			Invoke("autoAllow", this.autoAllowSpeed);
		}
	}

	/// <summary>
	/// Mirrors autoAllow for the opponent, with its own buffer and index. Arrows start at x=8 and
	/// travel toward x=-15.
	/// </summary>
	public void autoAllow_pvp()
	{
		if (!isGameover) {
			SoundManager.Instance.PlaySound("effect_sound_allow");
			this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_man_pvp[0];
			Invoke ("archer_cut2_pvp", 0.06f);

			float random_y = UnityEngine.Random.Range (0.0f, 0.5f);
			this.obj_clone_pvp [this.index_pvp] = UnityEngine.Object.Instantiate (this.imageAllow_pvp, new Vector3 (8f, random_y - 1.2f, 0f), Quaternion.identity);
			iTween.MoveTo (this.obj_clone_pvp [this.index_pvp], iTween.Hash (
				"x",
				-15f,
				"y",
				random_y - 1.2f,
				"time",
				4f
			));
			this.obj_clone_pvp [this.index_pvp].SetActive (true);

			this.index_pvp++;
			if (this.index_pvp == 100) {
				this.index_pvp = 0;
			}
			Invoke("autoAllow_pvp", this.autoAllow_pvp_Speed);
		}
	}

	public void archerCutAction()
	{
	}

	public void man()
	{
	}
		
		/// <summary>
		/// Plays opponent death frames 0 to 12: seven waits of 0.08 s, then five of 0.05 s, about
		/// 0.81 s in total. The last frame stays on screen.
		/// </summary>
		public IEnumerator archerDeadCut() {
		this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[0];
		yield return new WaitForSeconds(0.08f);
			this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[1];
		yield return new WaitForSeconds(0.08f);
		this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[2];
		yield return new WaitForSeconds(0.08f);
			this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[3];
		yield return new WaitForSeconds(0.08f);
		this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[4];
		yield return new WaitForSeconds(0.08f);
			this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[5];
		yield return new WaitForSeconds(0.08f);
		this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[6];
		yield return new WaitForSeconds(0.08f);
			this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[7];
		yield return new WaitForSeconds(0.05f);
			this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[8];
		yield return new WaitForSeconds(0.05f);
			this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[9];
		yield return new WaitForSeconds(0.05f);
			this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[10];
		yield return new WaitForSeconds(0.05f);
			this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[11];
		yield return new WaitForSeconds(0.05f);
			this.obj_man_pvp.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[12];
	}

	/// <summary>
	/// Plays the same 13-frame sequence and timing on the local archer, reading the same
	/// spr_deadArcher_pvp array.
	/// </summary>
	public IEnumerator archerMeDeadCut() {
		this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[0];
		yield return new WaitForSeconds(0.08f);
		this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[1];
		yield return new WaitForSeconds(0.08f);
		this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[2];
		yield return new WaitForSeconds(0.08f);
		this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[3];
		yield return new WaitForSeconds(0.08f);
		this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[4];
		yield return new WaitForSeconds(0.08f);
		this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[5];
		yield return new WaitForSeconds(0.08f);
		this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[6];
		yield return new WaitForSeconds(0.08f);
		this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[7];
		yield return new WaitForSeconds(0.05f);
		this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[8];
		yield return new WaitForSeconds(0.05f);
		this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[9];
		yield return new WaitForSeconds(0.05f);
		this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[10];
		yield return new WaitForSeconds(0.05f);
		this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[11];
		yield return new WaitForSeconds(0.05f);
		this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_deadArcher_pvp[12];
	}

	/// <summary>
	/// Runs after a draw. It rebuilds the player's stats from stored values plus artifact bonuses
	/// and sends them as a GET query. It then refreshes the scene's player info and, with a
	/// purchase key and auto mode on, presses the go button.
	/// </summary>
	public IEnumerator setMyinfo() {
		Debug.Log ("draw setMyinfo");
		string strID = ObscuredPrefs.GetString("gameID");
		string esStrID = Uri.EscapeDataString(strID);
		int intPet1 = ObscuredPrefs.GetInt ("pet1_cnt");
		string strPet1 = Uri.EscapeUriString(intPet1 + "");
		int intPet2 = ObscuredPrefs.GetInt ("pet1_2_cnt");
		string strPet2 = Uri.EscapeUriString(intPet2 + "");
		string strMyInfo_PVPdegree = Uri.EscapeUriString(ObscuredPrefs.GetInt("myInfo_PVPdegree")+"");
		string strMyInfo_PVPpoint = Uri.EscapeUriString(ObscuredPrefs.GetInt("myInfo_PVPpoint")+"");
		// The Key comes from buttonClick.getMD5 on the unescaped ID followed by the PVP point
		// value. Changing either input changes the key sent.
		string Key = buttonClick.getMD5(strID+ObscuredPrefs.GetInt("myInfo_PVPpoint")+"");

		string strEnemyInfo_PVPdegree = ObscuredPrefs.GetInt("enemyInfo_PVPdegree")+"";

		// HP gets flat bonuses from slot 5 of each artifact tier: 100, 500, 700, 1200 and 1700 per
		// count.
		float hp = ObscuredPrefs.GetFloat ("arhcer_HP_max") + ObscuredPrefs.GetInt ("artifact1_cnt[5]") * 100 + ObscuredPrefs.GetInt ("artifact2_cnt[5]") * 500 + ObscuredPrefs.GetInt ("artifact3_cnt[5]") * 700 + ObscuredPrefs.GetInt ("artifact4_cnt[5]") * 1200 + ObscuredPrefs.GetInt ("artifact5_cnt[5]") * 1700;
		// Slot 3 adds 2, 8, 10, 15 or 20 percent per count. For example, 1100 with two tier-2
		// counts gives 1100 + 11 × 16 = 1276.
		float hp2 = hp + hp / 100 * (ObscuredPrefs.GetInt ("artifact1_cnt[3]") * 2 + ObscuredPrefs.GetInt ("artifact2_cnt[3]") * 8 + ObscuredPrefs.GetInt ("artifact3_cnt[3]") * 10 + ObscuredPrefs.GetInt ("artifact4_cnt[3]") * 15 + ObscuredPrefs.GetInt ("artifact5_cnt[3]") * 20);
		Debug.Log ("hp2 : " + hp2);
		// Only the integer part of the HP is sent.
		string strMyhp = Uri.EscapeUriString(((int)hp2) + "");


		// Defense uses flat slot 6 and percent slot 1. The percent is computed in double and
		// truncated, so 550 with three tier-1 counts gives 550 + 33 = 583.
		int def = ObscuredPrefs.GetInt ("arhcer_def_max") + ObscuredPrefs.GetInt ("artifact1_cnt[6]") * 100 + ObscuredPrefs.GetInt ("artifact2_cnt[6]") * 500 + ObscuredPrefs.GetInt ("artifact3_cnt[6]") * 700 + ObscuredPrefs.GetInt ("artifact4_cnt[6]") * 1200 + ObscuredPrefs.GetInt ("artifact5_cnt[6]") * 1700;
		int def2 = def + (int)(def / 100d * (ObscuredPrefs.GetInt ("artifact1_cnt[1]") * 2 + ObscuredPrefs.GetInt ("artifact2_cnt[1]") * 8 + ObscuredPrefs.GetInt ("artifact3_cnt[1]") * 10 + ObscuredPrefs.GetInt ("artifact4_cnt[1]") * 15 + ObscuredPrefs.GetInt ("artifact5_cnt[1]") * 20));
		string strMydef = Uri.EscapeUriString(def2 + "");

		// Only tier 1 affects avoidance, adding 2 per count in slot 4. A negative total is clamped
		// to 0.
		int avoid = ObscuredPrefs.GetInt ("arhcer_atk_avoid") + ObscuredPrefs.GetInt ("artifact1_cnt[4]") * 2;
		if (avoid < 0)
			avoid = 0;
		string strMyAtkAvoid = Uri.EscapeUriString (avoid + "");

		// Attack follows the defense pattern, with flat slot 7 and percent slot 0.
		int art_attack = ObscuredPrefs.GetInt ("arhcer_attack");
		art_attack += ObscuredPrefs.GetInt ("artifact1_cnt[7]") * 100;
		art_attack += ObscuredPrefs.GetInt ("artifact2_cnt[7]") * 500;
		art_attack += ObscuredPrefs.GetInt ("artifact3_cnt[7]") * 700;
		art_attack += ObscuredPrefs.GetInt ("artifact4_cnt[7]") * 1200;
		art_attack += ObscuredPrefs.GetInt ("artifact5_cnt[7]") * 1700;
		art_attack += (int)(art_attack / 100d * (ObscuredPrefs.GetInt ("artifact1_cnt[0]") * 2 + ObscuredPrefs.GetInt ("artifact2_cnt[0]") * 8 + ObscuredPrefs.GetInt ("artifact3_cnt[0]") * 10 + ObscuredPrefs.GetInt ("artifact4_cnt[0]") * 15 + ObscuredPrefs.GetInt ("artifact5_cnt[0]") * 20));
		string strMyAtkPower = Uri.EscapeUriString (art_attack + "");

		// Pass follows the same pattern, with flat slot 8 and percent slot 2.
		int art_pass = ObscuredPrefs.GetInt ("arhcer_pass");
		art_pass += ObscuredPrefs.GetInt ("artifact1_cnt[8]") * 100;
		art_pass += ObscuredPrefs.GetInt ("artifact2_cnt[8]") * 500;
		art_pass += ObscuredPrefs.GetInt ("artifact3_cnt[8]") * 700;
		art_pass += ObscuredPrefs.GetInt ("artifact4_cnt[8]") * 1200;
		art_pass += ObscuredPrefs.GetInt ("artifact5_cnt[8]") * 1700;
		art_pass += (int)(art_pass / 100d * (ObscuredPrefs.GetInt ("artifact1_cnt[2]") * 2 + ObscuredPrefs.GetInt ("artifact2_cnt[2]") * 8 + ObscuredPrefs.GetInt ("artifact3_cnt[2]") * 10 + ObscuredPrefs.GetInt ("artifact4_cnt[2]") * 15 + ObscuredPrefs.GetInt ("artifact5_cnt[2]") * 20));
		string strMyAtkpass = Uri.EscapeUriString (art_pass + "");

		// Speed is sent as the raw stored value, without the pet adjustments that gameStart
		// applies.
		string strMyAtkSpeed = Uri.EscapeUriString (ObscuredPrefs.GetFloat ("arhcer_atk_apeed")+"");
		WWW insertSetMyInfo = new WWW("http://archer-rank.example/archer_allow_rank_myPvpInfoSetInsert4.php?id=" + esStrID + "&pvp_degree=" + strMyInfo_PVPdegree + 
			"&pvp_point=" + strMyInfo_PVPpoint + "&def_max=" + strMydef + "&hp_max="+strMyhp+"&speed_attack=" + strMyAtkSpeed + "&pvp_avoid=" + strMyAtkAvoid + "&pvp_attack=" + strMyAtkPower + 
			"&pet1_lv=" + strPet1 + "&pet2_lv=" + strPet2 + "&Key=" + Key);
		// Yielding on WWW suspends until the request finishes. The response body is not inspected
		// before the refresh below.
		yield return insertSetMyInfo;

		StartCoroutine(PvpScene.pvpscne.get_myInfo());
		if(ObscuredPrefs.HasKey("isBuyed_pvp1") || ObscuredPrefs.HasKey("isBuyed_pvp2")){
			// A short pause comes before the auto mode check and the next round's button press.
			yield return new WaitForSeconds(0.1f);
			if(pvp_infoButton.pi.pvp_isAuto_now){
				PvpScene.pvpscne.pvp_go_bt_Click();
			}
		}
	}

	public GameObject imageAllow;

	public GameObject imageAllow_pvp;

	public Sprite[] spr_allow;

	public static int int_allowLv_index;

	public static int int_manLv_index;

	public int cnt;

	public Sprite[] spr_allow_pvp;

	public int int_allowLv_index_pvp;

	public int int_manLv_index_pvp;

	public int cnt_pvp;

	/// <summary>
	/// Live local arrows, indexed by index. A slot is null when empty or after Update clears it.
	/// </summary>
	public GameObject[] obj_clone;

	public GameObject[] obj_clone_pvp;

	public GameObject obj_man;

	public Sprite[] spr_man;

	public GameObject obj_man_pvp;

	public Sprite[] spr_man_pvp;

	public Vector3 lookDirection;

	/// <summary>
	/// The instance set in Awake.
	/// </summary>
	public static allow_pvp aw_pvp;

	public int index;

	public int index_pvp;

	public GUIText text;

	public GameObject[] obj_effect_man;

	public GameObject[] obj_effect_allow;

	public GameObject[] obj_effect_man_pvp;

	public GameObject[] obj_effect_allow_pvp;

	public ObscuredFloat moveSpeed = 5.0f;

	/// <summary>
	/// Seconds between local shots, set in gameStart.
	/// </summary>
	public ObscuredFloat autoAllowSpeed;

	public ObscuredFloat autoAllow_pvp_Speed;

	public float autoAllow_time;

	/// <summary>
	/// Shared flag that halts the timer, both fire loops and both bow animations.
	/// </summary>
	public static bool isGameover = false;

	/// <summary>
	/// Both death coroutines read indices 0 to 12, so the array needs at least 13 sprites.
	/// </summary>
	public Sprite[] spr_deadArcher_pvp;

	public GameObject timer;

	/// <summary>
	/// Seconds left in the round, shown by the timer label.
	/// </summary>
	public static int TimerCnt = 20;
}
