/*
 * Handles hits on the player's archer in a PvP match and the loss that follows. When a collider
 * tagged "allow_enemy" enters the trigger, it rolls a dodge chance. On a dodge it spawns an arrow
 * that slides away plus floating text; on a hit it works out enemy damage minus the player's
 * defense and lowers the health slider by that share of max HP. Arrow, blood and text clones are
 * kept in three 100-slot ring buffers whose indexes advance together on each handled hit. When the
 * slider reaches zero, allow_pvp.isGameover is set, the lose window is shown, PvP points are
 * deducted by rank difference, and the player's recomputed stats are sent to a web endpoint.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

public class me_attacked : MonoBehaviour {

	/// <summary>
	/// Static handle to the instance; Start assigns it, so it is set only after this component's
	/// Start has run.
	/// </summary>
	public static me_attacked m_at;
	/// <summary>
	/// Template cloned for each arrow effect; Start gives it spr_targetAllow.
	/// </summary>
	public GameObject imageTargetAllow;
	public Sprite spr_targetAllow;
	/// <summary>
	/// Ring buffer of spawned arrow clones, resized to 100 in Start; int_tar_allow_index is the
	/// next slot to write.
	/// </summary>
	public GameObject[] TargetAllow;
	public int int_tar_allow_index;

	public GameObject imageBlood;
	/// <summary>
	/// Hit handling picks an index with Random.Range(0, 6), so this array needs at least six
	/// sprites.
	/// </summary>
	public Sprite[] spr_targetBlood;
	public GameObject[] Blood;
	public int int_tar_blood_index;

	/// <summary>
	/// Slider used as the health fraction: each hit subtracts damage / myHP_max, and a value at or
	/// below 0 ends the match.
	/// </summary>
	public GameObject enery_Bar;
	public GameObject imageTargetText;
	public GameObject[] TargetText;
	public int int_tar_text_index;

	/// <summary>
	/// Chooses the damage text style: true gives red text rising to y 2.5, false gives black text
	/// rising to y 2.0.
	/// </summary>
	private bool isCritical;

	/// <summary>
	/// Recomputed from prefs and artifact counts on every trigger, so stat changes apply to the
	/// next hit.
	/// </summary>
	private ObscuredFloat myHP_max;

	public float myHP_now;

	//사망
	public bool isAlive = true;

	// Use this for initialization
	void Start () {
		m_at = this;

		imageTargetAllow.GetComponent<SpriteRenderer>().sprite = spr_targetAllow;
		imageBlood.GetComponent<SpriteRenderer>().sprite = spr_targetBlood[0];
		// Three buffers of 100 slots match the wrap back to 0 after index 99 in OnTriggerEnter.
		TargetText = new GameObject[100];
		TargetAllow = new GameObject[100];
		Blood = new GameObject[100];
		for (int i = 0; i < 100; i++) {
			TargetAllow [i] = null;
			Blood[i] = null;
			TargetText [i] = null;
		}
	}

	void attacked_me () {

	}

	void attacked_enemy () {

	}

	/// <summary>
	/// Does nothing once the match is over; only colliders tagged "allow_enemy" are handled, and
	/// only while isAlive.
	/// </summary>
	void OnTriggerEnter (Collider coll) {
		if (!allow_pvp.isGameover) {

			//hp
			myHP_max = ObscuredPrefs.GetFloat("arhcer_HP_max");
			// Flat HP bonuses: each artifact tier count in slot [5] adds 100, 500, 700, 1200 or
			// 1700. Base 1000 with one tier-1 and one tier-2 gives 1600.
			float hp1 = myHP_max + ObscuredPrefs.GetInt ("artifact1_cnt[5]")*100 + ObscuredPrefs.GetInt ("artifact2_cnt[5]")*500 + ObscuredPrefs.GetInt ("artifact3_cnt[5]")*700 +
				ObscuredPrefs.GetInt ("artifact4_cnt[5]") * 1200 + ObscuredPrefs.GetInt ("artifact5_cnt[5]") * 1700;
			// Percent bonus from slot [3] counts, weighted 2/8/10/15/20: 1600 with two tier-2
			// counts gives 1600 + 16 * 16 = 1856.
			float hp2 = hp1 + ((hp1/100)*(ObscuredPrefs.GetInt ("artifact1_cnt[3]")*2 + ObscuredPrefs.GetInt ("artifact2_cnt[3]")*8 + ObscuredPrefs.GetInt ("artifact3_cnt[3]")*10
				+ ObscuredPrefs.GetInt ("artifact4_cnt[3]")*15 + ObscuredPrefs.GetInt ("artifact5_cnt[3]")*20));
			Debug.Log ("hp2 : " + hp2);

			myHP_max = hp2;

			// Arrow and blood share hitY so the blood appears at the arrow's height.
			float hitY = UnityEngine.Random.Range (-2.7f, -0.3f);		//적 궁수 하단접촉
			float arrowX = UnityEngine.Random.Range (-8.75f, -9.15f);		//적 궁수내 위치 (left)
			float bloodX = UnityEngine.Random.Range (-8.85f, -9.05f);		//적 궁수내 위치 (center)


			switch (coll.tag) {
			case "allow_enemy":
				if (isAlive) {
						// Integer Range excludes its max, so the roll is 1..100 and artifactAvoid
						// works as a percent: 30 dodges on rolls 1..30. Negative sums are clamped
						// to 0 (never dodge), and 100 or more always dodges.
						int  rndAvoid = UnityEngine.Random.Range (1, 101);
					int artifactAvoid = ObscuredPrefs.GetInt ("arhcer_atk_avoid") + ObscuredPrefs.GetInt ("artifact1_cnt[4]")*2;
					if(artifactAvoid < 0){
						artifactAvoid = 0;
					}
						if (rndAvoid <= artifactAvoid) {
						SoundManager.Instance.PlaySound ("effect_sound_avoid_allow");

						float rndText = UnityEngine.Random.Range (-5.0f, -6.5f);

						// On a dodge the arrow slides left to x -12 over 0.4 s, then desAllow
						// fades and removes it.
						TargetAllow [int_tar_allow_index] = Instantiate (imageTargetAllow, new Vector3 (arrowX, hitY, 0F), Quaternion.identity) as GameObject;
							iTween.MoveTo (TargetAllow [int_tar_allow_index], iTween.Hash ("x", -12f, "y", hitY, "time", 0.4f));

						desAllow (TargetAllow [int_tar_allow_index]);

							//회피
							TargetText [int_tar_text_index] = Instantiate (imageTargetText, new Vector3 (-8.5F, 0.5F, 0F), Quaternion.identity) as GameObject;
							TargetText [int_tar_text_index].GetComponent<TextMesh> ().characterSize = 0.45f;
							TargetText [int_tar_text_index].GetComponent<TextMesh> ().color = Color.red;
							TargetText [int_tar_text_index].GetComponent<TextMesh> ().text = "회피!";
							iTween.MoveTo (TargetText [int_tar_text_index], iTween.Hash ("x", rndText, "y", 1.3f, "time", 0.5f)); 

						} else {
						SoundManager.Instance.PlaySound ("effect_sound_allowHit");

						// Picks one of five hit voice clips, each with equal chance.
						int rndSound = UnityEngine.Random.Range (1, 6);
						if (rndSound == 1) {
							SoundManager.Instance.PlaySound ("effect_sound_attacked1");
						} else if (rndSound == 2) {
							SoundManager.Instance.PlaySound ("effect_sound_attacked2");
						} else if (rndSound == 3) {
							SoundManager.Instance.PlaySound ("effect_sound_attacked3");
						} else if (rndSound == 4) {
							SoundManager.Instance.PlaySound ("effect_sound_attacked4");
						} else if (rndSound == 5) {
							SoundManager.Instance.PlaySound ("effect_sound_attacked5");
						} 

							

						// On a hit the arrow stays where it struck instead of sliding away.
						TargetAllow [int_tar_allow_index] = Instantiate (imageTargetAllow, new Vector3 (arrowX, hitY, 0F), Quaternion.identity) as GameObject;
						desAllow (TargetAllow [int_tar_allow_index]);

						int rndBloodSprite = UnityEngine.Random.Range (0, 6);
						// The sprite is set on the template before cloning so the clone gets it;
						// the template keeps the last sprite chosen.
						imageBlood.GetComponent<SpriteRenderer> ().sprite = spr_targetBlood [rndBloodSprite];
						Blood [int_tar_blood_index] = Instantiate (imageBlood, new Vector3 (bloodX, hitY, 0F), Quaternion.identity) as GameObject;
						StartCoroutine (desBlood (Blood [int_tar_blood_index]));

						//공격력, 방어력
						int enemyAtk = -1;
						int enemyAtk2 = -1;

						//적 기사의 공격력에 블레싱스킬.
						enemyAtk = PvpScene.pvpscne.enemyInfo_PVPallowLv*6;
						// Percent bonus on the enemy's base attack: allow level 10 gives 60, and
						// archer level 3 adds ceil(60 / 100 * 30) = 18.
						enemyAtk2 = Mathf.CeilToInt((enemyAtk/100.0f)*(PvpScene.pvpscne.enemyInfo_PVParcherLv*10));

						//적의 전체 공격력
						int enemyTotalAtk = -1;
						enemyTotalAtk = enemyAtk;
						enemyTotalAtk += enemyAtk2;
						// Total attack is base + bonus + the enemy's attack and pass values read
						// from PvpScene.
						enemyTotalAtk += PvpScene.pvpscne.enemyInfo_PVPattack;
						enemyTotalAtk += PvpScene.pvpscne.enemyInfo_PVPpass;
						// Player defense uses the same flat weights on slot [6] and a truncated
						// percent from slot [1]: def_max 200 plus one tier-1 gives 300, and two
						// tier-1 percent counts add (int)(3 * 4) = 12, for 312.
						int artifact_def2 = ObscuredPrefs.GetInt ("arhcer_def_max") + ObscuredPrefs.GetInt ("artifact1_cnt[6]") * 100 + ObscuredPrefs.GetInt ("artifact2_cnt[6]") * 500 + ObscuredPrefs.GetInt ("artifact3_cnt[6]") * 700 + ObscuredPrefs.GetInt ("artifact4_cnt[6]") * 1200 + ObscuredPrefs.GetInt ("artifact5_cnt[6]") * 1700
							+ (int)((( ObscuredPrefs.GetInt ("arhcer_def_max")+ ObscuredPrefs.GetInt ("artifact1_cnt[6]") * 100 + ObscuredPrefs.GetInt ("artifact2_cnt[6]") * 500 + ObscuredPrefs.GetInt ("artifact3_cnt[6]") * 700 + ObscuredPrefs.GetInt ("artifact4_cnt[6]") * 1200 + ObscuredPrefs.GetInt ("artifact5_cnt[6]") * 1700)/100.0)*(ObscuredPrefs.GetInt ("artifact1_cnt[1]")*2 + ObscuredPrefs.GetInt ("artifact2_cnt[1]")*8 + ObscuredPrefs.GetInt ("artifact3_cnt[1]")*10
								+ ObscuredPrefs.GetInt ("artifact4_cnt[1]")*15 + ObscuredPrefs.GetInt ("artifact5_cnt[1]")*20));
						enemyTotalAtk -= artifact_def2;
						// Clamping at zero means a defense higher than the attack does no damage
						// and never raises the slider.
						if(enemyTotalAtk < 0){
							enemyTotalAtk = 0;
						}

						if (isCritical) {
							TargetText [int_tar_text_index] = Instantiate (imageTargetText, new Vector3 (-8.5F, 1.5F, 0F), Quaternion.identity) as GameObject;
							TargetText [int_tar_text_index].GetComponent<TextMesh> ().characterSize = 0.4f;
							TargetText [int_tar_text_index].GetComponent<TextMesh> ().color = Color.red;
							TargetText [int_tar_text_index].GetComponent<TextMesh> ().text = "-" + enemyTotalAtk;
						} else {
							TargetText [int_tar_text_index] = Instantiate (imageTargetText, new Vector3 (-8.5F, 1.5F, 0F), Quaternion.identity) as GameObject;
							TargetText [int_tar_text_index].GetComponent<TextMesh> ().characterSize = 0.4f;
							TargetText [int_tar_text_index].GetComponent<TextMesh> ().color = Color.black;
							TargetText [int_tar_text_index].GetComponent<TextMesh> ().text = "-" + enemyTotalAtk;
						}

						if (isCritical) {
							iTween.MoveTo (TargetText [int_tar_text_index], iTween.Hash ("x", -8.5F, "y", 2.5F, "time", 0.5f));								
						} else {
							iTween.MoveTo (TargetText [int_tar_text_index], iTween.Hash ("x", -8.5F, "y", 2.0F, "time", 0.5f));
						}

						// The *100 and /100 cancel, so this subtracts damage / max HP: 200 damage
						// against 1856 HP lowers the slider by about 0.108.
						enery_Bar.GetComponent<Slider> ().value -= ((float)enemyTotalAtk / myHP_max * 100f) / 100.0f;
					}

					// Runs for both dodge and hit, fading whichever text was just spawned.
					desText (TargetText [int_tar_text_index]);

					// All three indexes advance on every handled hit, including dodges that spawn
					// no blood, so the slots stay in step.
					int_tar_text_index++;
					int_tar_allow_index++;
					int_tar_blood_index++;
					// Wrapping after 99 reuses old slots; clones already have their own destroy
					// timers.
					if (int_tar_text_index > 99) {
						int_tar_text_index = 0;
					}
					if (int_tar_allow_index > 99) {
						int_tar_allow_index = 0;
					}
					if (int_tar_blood_index > 99) {
						int_tar_blood_index = 0;
					}
					// The isGameover check keeps death handling to a single run, and isAlive =
					// false blocks further hits at the isAlive check.
					if (enery_Bar.GetComponent<Slider> ().value <= 0.0f && !allow_pvp.isGameover) {
						isAlive = false;
						SoundManager.Instance.PlaySound ("effect_sound_pvpDie2");
						allow_pvp.isGameover = true;
						StartCoroutine(allow_pvp.aw_pvp.archerMeDeadCut());
						// timeDelay waits a second before showing the lose UI and syncing results.
						StartCoroutine (timeDelay ());
					}
				}
				break;
			}
		}
	}


	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Nine 0.05 s steps (about 0.45 s) grow the splash from scale 0.06 to 0.1 and lower alpha from
	/// 0.9 to 0.4, then hand off to desBlood2 for the final fade.
	/// </summary>
	IEnumerator desBlood (GameObject obj) {
		yield return new WaitForSeconds (0.05f);
		obj.transform.localScale = new Vector3 (0.06F, 0.06F, 0F);
		obj.GetComponent<SpriteRenderer>().color = new Color (255f,255f,255f,0.9f);
		yield return new WaitForSeconds (0.05f);
		obj.transform.localScale = new Vector3 (0.065F, 0.065F, 0F);
		obj.GetComponent<SpriteRenderer>().color = new Color (255f,255f,255f,0.8f);
		yield return new WaitForSeconds (0.05f);
		obj.transform.localScale = new Vector3 (0.07F, 0.07F, 0F);
		obj.GetComponent<SpriteRenderer>().color = new Color (255f,255f,255f,0.7f);
		yield return new WaitForSeconds (0.05f);
		obj.transform.localScale = new Vector3 (0.075F, 0.075F, 0F);
		obj.GetComponent<SpriteRenderer>().color = new Color (255f,255f,255f,0.6f);
		yield return new WaitForSeconds (0.05f);
		obj.transform.localScale = new Vector3 (0.08F, 0.08F, 0F);
		obj.GetComponent<SpriteRenderer>().color = new Color (255f,255f,255f,0.5f);
		yield return new WaitForSeconds (0.05f);
		obj.transform.localScale = new Vector3 (0.085F, 0.085F, 0F);
		obj.GetComponent<SpriteRenderer>().color = new Color (255f,255f,255f,0.5f);
		yield return new WaitForSeconds (0.05f);
		obj.transform.localScale = new Vector3 (0.090F, 0.090F, 0F);
		obj.GetComponent<SpriteRenderer>().color = new Color (255f,255f,255f,0.5f);
		yield return new WaitForSeconds (0.05f);
		obj.transform.localScale = new Vector3 (0.095F, 0.095F, 0F);
		obj.GetComponent<SpriteRenderer>().color = new Color (255f,255f,255f,0.4f);
		yield return new WaitForSeconds (0.05f);
		obj.transform.localScale = new Vector3 (0.1f, 0.1f, 0F);
		obj.GetComponent<SpriteRenderer>().color = new Color (255f,255f,255f,0.4f);
		desBlood2 (obj);


	}

	void desBlood2 (GameObject obj) {
		// Fade and Destroy share the random 0.1–0.2 s duration, so the object is removed as the
		// fade ends.
		float desTime = UnityEngine.Random.Range (0.1f, 0.2f);
		iTween.FadeTo(obj,iTween.Hash("a", 0f, "time", desTime,"delay",0f, "easetype", "easeOutBounce", "oncomplete", "AnimationFinishCollisionTree", "oncompletetarget", obj)); 
		Destroy (obj, desTime);
		obj = null;
	}

	void desAllow (GameObject obj) {
		// Arrow lifetime is random between 0.5 and 1.0 s; the fade waits 0.3 s before starting.
		float desTime = UnityEngine.Random.Range (0.5f, 1.0f);
		iTween.FadeTo(obj,iTween.Hash("a", 0f, "time", desTime,"delay",0.3f,"easetype", "easeOutBounce", "oncomplete", "AnimationFinishCollisionTree", "oncompletetarget", obj)); 
		Destroy (obj, desTime);
		obj = null;
	}


	void desText (GameObject obj) {
		float desTime = 0.5f;
		iTween.FadeTo(obj,iTween.Hash("a", 0f, "time", desTime,"delay",0.5f, "easetype", "easeOutBounce", "oncomplete", "AnimationFinishCollisionTree", "oncompletetarget", obj)); 
		// Destroy waits the 0.5 s delay plus the 0.5 s fade, so the text is removed as the fade
		// finishes.
		Destroy (obj, 0.5f + desTime);
		obj = null;
	}

	public IEnumerator timeDelay () {

		// The one-second wait gives the death cut started alongside it time to play before the
		// lose window appears.
		yield return new WaitForSeconds (1.0f);

		PvpScene.pvpscne.pvp_win_window.SetActive (false);
		PvpScene.pvpscne.pvp_lose_window.SetActive (true);
		PvpScene.pvpscne.pvp_go_bt.SetActive (true);
		PvpScene.pvpscne.pvp_quit_bt.SetActive (true);

		StartCoroutine (setMyinfo ());

	}

	public IEnumerator pvpRestart () {

		// Waits a second, then starts a new match as if the go button had been pressed.
		yield return new WaitForSeconds (1.0f);
		PvpScene.pvpscne.pvp_go_bt_Click ();

	}

	/// <summary>
	/// Applies the loss penalty, then rebuilds the same stat formulas used in hit handling and
	/// sends them with the updated points to the server.
	/// </summary>
	public IEnumerator setMyinfo () {
		Debug.Log ("setMyinfo");
		//INSERT
		ObscuredString strID = ObscuredPrefs.GetString("gameID");
		// The ID goes through EscapeDataString so reserved characters in it cannot break the query
		// string.
		ObscuredString esStrID =  Uri.EscapeDataString(strID);

		int intPet1 = ObscuredPrefs.GetInt ("pet1_cnt");
		string strPet1 = Uri.EscapeUriString(intPet1+"");

		int intPet2 = ObscuredPrefs.GetInt ("pet1_2_cnt");
		string strPet2 = Uri.EscapeUriString(intPet2+"");

		//차감될 점수 설정
		int intMyInfo_PVPdegree = ObscuredPrefs.GetInt ("myInfo_PVPdegree");
		int intEnemyInfo_PVPdegree = ObscuredPrefs.GetInt ("enemyInfo_PVPdegree");


		// Equal degrees cost 5 points.
		if (intMyInfo_PVPdegree == intEnemyInfo_PVPdegree) {
			ObscuredPrefs.SetInt ("myInfo_PVPpoint", ObscuredPrefs.GetInt ("myInfo_PVPpoint") - 5);
			ObscuredPrefs.Save ();
			PvpScene.pvpscne.gameRewardDia.text = "+0개";
			PvpScene.pvpscne.gameRewardScore.text = "-5점";
			PvpScene.pvpscne.RewardWindow.SetActive (true);
		} else if (intMyInfo_PVPdegree < intEnemyInfo_PVPdegree) {
			// If the enemy's degree is 4 or more above the player's, the loss costs only 1 point.
			if (intEnemyInfo_PVPdegree - intMyInfo_PVPdegree >= 4) {
				ObscuredPrefs.SetInt ("myInfo_PVPpoint", ObscuredPrefs.GetInt ("myInfo_PVPpoint") - 1);
				ObscuredPrefs.Save ();
				PvpScene.pvpscne.gameRewardDia.text = "+0개";
				PvpScene.pvpscne.gameRewardScore.text = "-1점";
				PvpScene.pvpscne.RewardWindow.SetActive (true);

			}else{
				// Enemy ahead by 1 to 3 costs 5 minus the gap: a gap of 2 costs 3 points.
				ObscuredPrefs.SetInt ("myInfo_PVPpoint", ObscuredPrefs.GetInt ("myInfo_PVPpoint") -(5 - (intEnemyInfo_PVPdegree - intMyInfo_PVPdegree)));
				ObscuredPrefs.Save ();
				PvpScene.pvpscne.gameRewardDia.text = "+0개";
				PvpScene.pvpscne.gameRewardScore.text = "-" + (5 - (intEnemyInfo_PVPdegree - intMyInfo_PVPdegree)) + "점";
				PvpScene.pvpscne.RewardWindow.SetActive (true);
			}

		}else if (intMyInfo_PVPdegree > intEnemyInfo_PVPdegree) {

			// Losing to a lower degree costs 5 plus the gap: degree 7 against 4 costs 8 points.
			ObscuredPrefs.SetInt ("myInfo_PVPpoint", ObscuredPrefs.GetInt ("myInfo_PVPpoint") - (5 + (intMyInfo_PVPdegree - intEnemyInfo_PVPdegree)));
			ObscuredPrefs.Save ();
			PvpScene.pvpscne.gameRewardDia.text = "+0개";
			PvpScene.pvpscne.gameRewardScore.text = "-" + (5 + (intMyInfo_PVPdegree - intEnemyInfo_PVPdegree)) + "점";
			PvpScene.pvpscne.RewardWindow.SetActive (true);

		}

		// Points are read after the deduction was saved, so the request carries the new total.
		ObscuredString strMyInfo_PVPdegree = Uri.EscapeUriString ("" + ObscuredPrefs.GetInt ("myInfo_PVPdegree"));
		ObscuredString strMyInfo_PVPpoint = Uri.EscapeUriString ("" + ObscuredPrefs.GetInt ("myInfo_PVPpoint"));

		// Key is the ID joined with the updated point total, passed through buttonClick.getMD5.
		ObscuredString Key = buttonClick.getMD5 (strID + "" + ObscuredPrefs.GetInt ("myInfo_PVPpoint"));						

		ObscuredString strEnemyInfo_PVPdegree = "" + ObscuredPrefs.GetInt ("enemyInfo_PVPdegree");



		//hp
		float hp1 = ObscuredPrefs.GetFloat("arhcer_HP_max") + ObscuredPrefs.GetInt ("artifact1_cnt[5]")*100 + ObscuredPrefs.GetInt ("artifact2_cnt[5]")*500 + ObscuredPrefs.GetInt ("artifact3_cnt[5]")*700 +
			ObscuredPrefs.GetInt ("artifact4_cnt[5]") * 1200 + ObscuredPrefs.GetInt ("artifact5_cnt[5]") * 1700;
		// Same HP formula as OnTriggerEnter; keep both in step so the sent HP matches the HP used
		// in play. It is truncated to int at 344.
		float hp2 = hp1 + ((hp1/100)*(ObscuredPrefs.GetInt ("artifact1_cnt[3]")*2 + ObscuredPrefs.GetInt ("artifact2_cnt[3]")*8 + ObscuredPrefs.GetInt ("artifact3_cnt[3]")*10
			+ ObscuredPrefs.GetInt ("artifact4_cnt[3]")*15 + ObscuredPrefs.GetInt ("artifact5_cnt[3]")*20));
		Debug.Log ("hp2 : " + hp2);

		ObscuredString strMyhp = Uri.EscapeUriString ("" + (int)hp2 );

		//def
		int artifact_def = ObscuredPrefs.GetInt ("arhcer_def_max") + ObscuredPrefs.GetInt ("artifact1_cnt[6]")*100 + ObscuredPrefs.GetInt ("artifact2_cnt[6]")*500 + ObscuredPrefs.GetInt ("artifact3_cnt[6]")*700 + ObscuredPrefs.GetInt ("artifact4_cnt[6]")*1200 + ObscuredPrefs.GetInt ("artifact5_cnt[6]")*1700
			 + (int)((( ObscuredPrefs.GetInt ("arhcer_def_max")+ ObscuredPrefs.GetInt ("artifact1_cnt[6]") * 100 + ObscuredPrefs.GetInt ("artifact2_cnt[6]") * 500 + ObscuredPrefs.GetInt ("artifact3_cnt[6]") * 700 + ObscuredPrefs.GetInt ("artifact4_cnt[6]") * 1200 + ObscuredPrefs.GetInt ("artifact5_cnt[6]") * 1700)/100.0)*(ObscuredPrefs.GetInt ("artifact1_cnt[1]")*2 + ObscuredPrefs.GetInt ("artifact2_cnt[1]")*8 + ObscuredPrefs.GetInt ("artifact3_cnt[1]")*10
			+ ObscuredPrefs.GetInt ("artifact4_cnt[1]")*15 + ObscuredPrefs.GetInt ("artifact5_cnt[1]")*20));
		// Same defense formula as the hit calculation, including the truncated percent part.
		ObscuredString strMydef = Uri.EscapeUriString ("" + artifact_def);

		//avoid
		int artifactAvoid = ObscuredPrefs.GetInt ("arhcer_atk_avoid") + ObscuredPrefs.GetInt ("artifact1_cnt[4]")*2;
		// Sent as the raw sum, without the zero clamp used when rolling dodges.
		ObscuredString strMyAtkAvoid = Uri.EscapeUriString ("" + artifactAvoid);

		//attack
		int art_attack = ObscuredPrefs.GetInt ("arhcer_attack");
		// Attack takes flat bonuses from slot [7] with the same 100/500/700/1200/1700 weights.
		art_attack += ObscuredPrefs.GetInt ("artifact1_cnt[7]")*100;
		art_attack += ObscuredPrefs.GetInt ("artifact2_cnt[7]")*500;
		art_attack += ObscuredPrefs.GetInt ("artifact3_cnt[7]")*700;
		art_attack += ObscuredPrefs.GetInt ("artifact4_cnt[7]") * 1200;
		art_attack += ObscuredPrefs.GetInt ("artifact5_cnt[7]") * 1700;
		// Percent from slot [0] is applied to the running total: 1000 + 100 = 1100, and three
		// tier-1 counts (6%) add 66, giving 1166.
		art_attack += (int)((art_attack/100.0)*(ObscuredPrefs.GetInt ("artifact1_cnt[0]")*2 + ObscuredPrefs.GetInt ("artifact2_cnt[0]")*8 + ObscuredPrefs.GetInt ("artifact3_cnt[0]")*10
			+ ObscuredPrefs.GetInt ("artifact4_cnt[0]")*15 + ObscuredPrefs.GetInt ("artifact5_cnt[0]")*20));
		ObscuredString strMyAtkPower = Uri.EscapeUriString ("" + art_attack);

		//pass
		int art_pass = ObscuredPrefs.GetInt ("arhcer_pass");
		// Pass follows the attack pattern: flat bonuses from slot [8], percent from slot [2] at
		// 374.
		art_pass += ObscuredPrefs.GetInt ("artifact1_cnt[8]")*100;
		art_pass += ObscuredPrefs.GetInt ("artifact2_cnt[8]")*500;
		art_pass += ObscuredPrefs.GetInt ("artifact3_cnt[8]")*700;
		art_pass += ObscuredPrefs.GetInt ("artifact4_cnt[8]") * 1200;
		art_pass += ObscuredPrefs.GetInt ("artifact5_cnt[8]") * 1700;
		art_pass += (int)((art_pass/100.0)*(ObscuredPrefs.GetInt ("artifact1_cnt[2]")*2 + ObscuredPrefs.GetInt ("artifact2_cnt[2]")*8 + ObscuredPrefs.GetInt ("artifact3_cnt[2]")*10
			+ ObscuredPrefs.GetInt ("artifact4_cnt[2]")*15 + ObscuredPrefs.GetInt ("artifact5_cnt[2]")*20));
		ObscuredString strMyAtkpass = Uri.EscapeUriString ("" + art_pass);

		//speed
		ObscuredString strMyAtkSpeed = Uri.EscapeUriString ("" + ObscuredPrefs.GetFloat ("arhcer_atk_apeed"));


		using WWW insertSetMyInfo = new WWW ("http://archer-rank.example/archer_allow_rank_myPvpInfoSetInsert4.php?id=" + esStrID +
			"&pvp_degree=" + strMyInfo_PVPdegree + "&pvp_point=" + strMyInfo_PVPpoint + 
			"&def_max=" + strMydef + "&hp_max=" + strMyhp + "&speed_attack=" + strMyAtkSpeed + "&pvp_avoid=" + strMyAtkAvoid + "&pvp_pass=" + strMyAtkpass + "&pvp_attack=" + strMyAtkPower + 
			"&pet1_lv=" + strPet1 + "&pet2_lv=" + strPet2 + "&Key=" + Key);

		// Suspends the coroutine until the request completes, so the response text is ready on the
		// next line.
		yield return insertSetMyInfo;

		Debug.Log ("setMyinfo: userCnt>" + insertSetMyInfo.text);

		// Refreshes the player's info from the server after the upload.
		StartCoroutine (PvpScene.pvpscne.get_myInfo ());

		// Auto-restart is possible only if either purchase key exists and pvp_isAuto_now is on.
		if (ObscuredPrefs.HasKey ("isBuyed_pvp1") || ObscuredPrefs.HasKey ("isBuyed_pvp2")) {

			yield return new WaitForSeconds (0.1f);

			if (pvp_infoButton.pi.pvp_isAuto_now) {
				PvpScene.pvpscne.pvp_go_bt_Click ();
			} 
		} 
	}

}
