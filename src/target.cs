/*
 * Handles projectiles striking the target. Each trigger hit by an object tagged "allow",
 * "allow_tank" or "allow_fly" plays a three-frame hit animation, computes a coin reward from
 * upgrade levels stored in ObscuredPrefs, and adds it to GameSystem.gs.money. It also spawns a
 * floating amount label, a stuck-arrow sprite and, when the passive is on, flying coins. Spawned
 * clones are kept in 100-slot arrays whose indices wrap to 0, and the des* helpers fade labels,
 * arrows and coins with iTween and destroy them on timers. Reward rules read shared state from
 * FiverTime_controler.fiver, allow.aw and GameSystem.gs, so those instances must exist before the
 * first hit, and Start must run first because it allocates the arrays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// OnTriggerEnter only fires if the target's collider is a trigger, as Unity requires.
/// </summary>
public class target : MonoBehaviour
{
	/// <summary>
	/// Base coins per hit, recomputed on every hit as allow_Lv × 6, or 6 when the key is absent.
	/// For example, allow_Lv 4 gives 24.
	/// </summary>
	public int money_allow; 
	/// <summary>
	/// Archer bonus, the ceiling of archerPassive_Lv × 10 percent of money_allow, recomputed on
	/// every hit. With no key the level counts as 1, so 24 base coins give ceil(2.4) = 3.
	/// </summary>
	public int money_archer; 
	public int cnt;  // Target이 날아갔는지 확인하는 것.. 개수 증가!

	/// <summary>
	/// Its SpriteRenderer is swapped through the spr_target frames by the hit animation.
	/// </summary>
	public GameObject targetObject;
	public float cur_x; 
	/// <summary>
	/// These templates are cloned with Instantiate on each hit: the stuck arrow, a coin, and the
	/// amount label, which must carry a TextMesh.
	/// </summary>
	public GameObject imageTargetAllow;
	public GameObject imageTargetMoney;
	public GameObject imageTargetText;

	/// <summary>
	/// Cloned only when allow.aw.isPassiveOn. Its clones are stored in TargetEffect, and nothing in
	/// this class destroys them.
	/// </summary>
	public GameObject effectAllow_coll;


	public GameObject Target;
	/// <summary>
	/// Ring buffers of 100 slots holding the latest clones. The des* helpers destroy the objects on
	/// timers, so a slot may already hold a destroyed object when it is reused.
	/// </summary>
	public GameObject[] TargetAllow;
	public GameObject[] TargetMoney;
	/// <summary>
	/// TargetMoney2 to TargetMoney5 hold the four extra coins spawned in fever time and share
	/// int_tar_money_index with TargetMoney.
	/// </summary>
	public GameObject[] TargetMoney2;
	public GameObject[] TargetMoney3;
	public GameObject[] TargetMoney4;
	public GameObject[] TargetMoney5;
	public GameObject[] TargetText;
	public GameObject[] TargetEffect;


	public Sprite spr_targetAllow;
	public Sprite spr_targetMoney;
	/// <summary>
	/// Needs at least three frames: index 0 is the resting frame, and 1 and 2 play after a hit.
	/// </summary>
	public Sprite[] spr_target;
	public Texture text_targetText;

	/// <summary>
	/// Next slot to write in each buffer. The allow, money and text indices advance together after
	/// every hit and wrap from 99 to 0, while int_tar_effect_index is not changed anywhere in this
	/// class.
	/// </summary>
	public int int_tar_allow_index;
	public int int_tar_money_index;
	public int int_tar_text_index;
	public int int_tar_effect_index;


	/// <summary>
	/// Static handle to the most recently started instance, assigned in Start.
	/// </summary>
	public static target tg;
	void Start()
	{
		tg = this;
		cur_x = 0.45f;

		// Replaces any arrays assigned in the Inspector with fresh 100-slot ones.
		TargetAllow = new GameObject[100];
		TargetMoney = new GameObject[100];
		TargetMoney2 = new GameObject[100];
		TargetMoney3 = new GameObject[100];
		TargetMoney4 = new GameObject[100];
		TargetMoney5 = new GameObject[100];
		TargetText = new GameObject[100];
		TargetEffect = new GameObject[100];

		for(int i = 0; i <100;i++){
			TargetAllow[i] = null;
			TargetMoney[i] = null;
			TargetMoney2[i] = null;
			TargetMoney3[i] = null;
			TargetMoney4[i] = null;
			TargetMoney5[i] = null;
			TargetText[i] = null;
			TargetEffect[i] = null;
		}


		// Setting sprites on the templates before any hit means every clone made by Instantiate
		// starts with them.
		imageTargetAllow.GetComponent<SpriteRenderer>().sprite = spr_targetAllow;
		imageTargetMoney.GetComponent<SpriteRenderer>().sprite = spr_targetMoney;

	}
	/// <summary>
	/// OnTriggerEnter shows frame 0 and schedules target_cut2. That shows frame 1 and schedules
	/// target_cut3 0.1 s later, which shows frame 2 and schedules target_cut1, so the target is
	/// back on frame 0 about 0.3 s after a hit. Invoke finds these methods by name, so renaming one
	/// breaks the chain without a compile error.
	/// </summary>
	void target_cut1(){
		targetObject.GetComponent<SpriteRenderer>().sprite = spr_target[0];
	}
	void target_cut2(){
		targetObject.GetComponent<SpriteRenderer>().sprite = spr_target[1];
		Invoke("target_cut3",0.1f);
	}
	void target_cut3(){
		targetObject.GetComponent<SpriteRenderer>().sprite = spr_target[2];
		Invoke("target_cut1",0.1f);
	}

	/// <summary>
	/// Dispatches on the entering collider's tag, and any tag other than the three cases is
	/// ignored. Each case increments cnt, pays a reward into GameSystem.gs.money and spawns its
	/// visuals.
	/// </summary>
	void OnTriggerEnter(Collider coll){
		switch (coll.tag) {
		case "allow":
			targetObject.GetComponent<SpriteRenderer> ().sprite = spr_target [0];
			Invoke ("target_cut2", 0.1f);
			cnt++;

			float coin_pos_y;

			coin_pos_y = Random.Range (0.4f, 0.5f);

		// Levels are re-read from ObscuredPrefs on every hit, so an upgrade takes effect on the
		// next hit without notifying this class.
		if (ObscuredPrefs.HasKey("allow_Lv")) {
			money_allow = ObscuredPrefs.GetInt ("allow_Lv") * 6;
		} else {
			money_allow = 6;
		}
		if (ObscuredPrefs.HasKey("archerPassive_Lv")) {
			// Dividing by 100f keeps the fraction. With money_allow 6 and the default 10 percent,
			// this gives 0.6, which Ceil raises to 1, for a base of 7.
			money_archer = (int)Mathf.Ceil (money_allow / 100f * (ObscuredPrefs.GetInt ("archerPassive_Lv") * 10f));
		} else {
			money_archer = (int)Mathf.Ceil (money_allow / 100f * 10f);
		}
		// The critical stats are written back into GameSystem.gs on each hit, defaulting to a 1
		// percent chance and 100 percent extra damage.
		if (ObscuredPrefs.HasKey ("critical_prob")) {
			GameSystem.gs.critical_prob = ObscuredPrefs.GetInt ("critical_prob");
		} else {
			GameSystem.gs.critical_prob = 1;
		}
		if (ObscuredPrefs.HasKey ("critical_damage")) {
			GameSystem.gs.critical_damage = ObscuredPrefs.GetInt ("critical_damage");
		} else {
			GameSystem.gs.critical_damage = 100;
		}


		int reward = -1;
		// The integer Random.Range excludes its upper bound, so rand is 1 to 100 and a hit is
		// critical with critical_prob percent chance. A value of 0 never crits, and 100 or more
		// always does.
		int rand = Random.Range (1, 101);
		bool critical = false;
		if( rand <= GameSystem.gs.critical_prob){
			critical = true;

			if (FiverTime_controler.fiver.isFiverTimeNow) {
				// A critical adds the ceiling of critical_damage percent of the base, and fever
				// time multiplies the total by 5. For example, base 7 with critical_damage 50
				// gives 7 + ceil(3.5) = 11, or 55 in fever time.
				reward = ((money_allow+money_archer) + (int)Mathf.Ceil((money_allow+money_archer) / 100f * GameSystem.gs.critical_damage)) * 5;
			} else {
				reward = (money_allow+money_archer) + (int)Mathf.Ceil((money_allow+money_archer) / 100f * GameSystem.gs.critical_damage);
			}

		}
		else{
			critical = false;
			if (FiverTime_controler.fiver.isFiverTimeNow) {
				// Without a critical the reward is just the base, times 5 in fever time, so a base
				// of 7 gives 7 or 35.
				reward = (money_allow+money_archer) * 5;
			} else {
				reward = (money_allow+money_archer);
			}
		}
		 
		// The girl2_perf multiplier applies only in this case, not to tank or fly hits.
		if(allow.aw.girl2_perf){

			int ratio2;
			if (ObscuredPrefs.HasKey ("tab2_intNowLv4")) {
				ratio2 = 100 + (ObscuredPrefs.GetInt ("tab2_intNowLv4") - 1) * 20;
			} else {
				ratio2 = 100;
			}
			// reward is multiplied by the ratio itself. At level 1 a reward of 22 becomes 2200, and at
			// level 3 (ratio2 140) it becomes 3080.
			reward*= ratio2;

			GameSystem.gs.money+=reward;
		}
		else{
			GameSystem.gs.money+=reward;
		}

		SoundManager.Instance.PlaySound("effect_sound_allowCrush");
			
			// The stuck arrow clone appears at a random point with x in 6.29 to 7.2 and y in −2.3
			// to −0.3.
			float allow_pos_y = Random.Range(-2.3f, -0.3f);
			float allow_pos_x = Random.Range(6.29f, 7.2f);
			float coin_end_pos_y = Random.Range (1.5f,  3f);
			float money_pos_x = Random.Range (-1.5f,  3f);
				TargetAllow [int_tar_allow_index] = Instantiate (imageTargetAllow, new Vector3 (allow_pos_x, allow_pos_y, 0f), Quaternion.identity);			//여기서 좌표 설정


			// Critical labels are red and larger, start at y 1 and rise to y 1.4 in 0.5 s. Normal
			// labels are black, start at y 2 and rise to y 2.8 in 0.8 s.
			if (critical) {
				TargetText [int_tar_text_index] = Instantiate (imageTargetText, new Vector3 (8f, 1f, 0f), Quaternion.identity);
				TargetText [int_tar_text_index].GetComponent<TextMesh> ().characterSize = 0.4f;
				TargetText [int_tar_text_index].GetComponent<TextMesh> ().color = Color.red;
				TargetText [int_tar_text_index].GetComponent<TextMesh> ().text = reward+"\n CRITICAL";
			} else {
				TargetText [int_tar_text_index] = Instantiate (imageTargetText, new Vector3 (8f, 2f, 0f), Quaternion.identity);
				TargetText [int_tar_text_index].GetComponent<TextMesh> ().characterSize = 0.3f;
				TargetText [int_tar_text_index].GetComponent<TextMesh> ().color = Color.black;
				TargetText [int_tar_text_index].GetComponent<TextMesh> ().text = "" + reward;
			}
				

			// Coins fly only when the passive is on: one from x 7.28, plus four more at 0.2
			// spacing around it in fever time. Each coin first tweens upward for 1 s, and desMoney
			// then sends it on.
			if (allow.aw.isPassiveOn) {
				TargetMoney [int_tar_money_index] = Instantiate (imageTargetMoney, new Vector3 (7.28f, 0f, 0f), Quaternion.identity);
				// The first coin bursts to x 5–9 and y 1–2, while the fever extras spread wider,
				// to x 4–9 and y 1.5–3.5.
				iTween.MoveTo (TargetMoney [int_tar_money_index], iTween.Hash ("x", Random.Range (5f, 9f), "y", Random.Range (1f, 2f), "time", 1f));
				StartCoroutine (desMoney (TargetMoney [int_tar_money_index]));

				if (FiverTime_controler.fiver.isFiverTimeNow) {
					TargetMoney2 [int_tar_money_index] = Instantiate (imageTargetMoney, new Vector3 (6.88f, 0f, 0f), Quaternion.identity);
					TargetMoney3 [int_tar_money_index] = Instantiate (imageTargetMoney, new Vector3 (7.08f, 0f, 0f), Quaternion.identity);
					TargetMoney4 [int_tar_money_index] = Instantiate (imageTargetMoney, new Vector3 (7.48f, 0f, 0f), Quaternion.identity);
					TargetMoney5 [int_tar_money_index] = Instantiate (imageTargetMoney, new Vector3 (7.68f, 0f, 0f), Quaternion.identity);

					iTween.MoveTo (TargetMoney2 [int_tar_money_index], iTween.Hash ("x", Random.Range (4f, 9f), "y", Random.Range (1.5f, 3.5f), "time", 1f));
					iTween.MoveTo (TargetMoney3 [int_tar_money_index], iTween.Hash ("x", Random.Range (4f, 9f), "y", Random.Range (1.5f, 3.5f), "time", 1f));
					iTween.MoveTo (TargetMoney4 [int_tar_money_index], iTween.Hash ("x", Random.Range (4f, 9f), "y", Random.Range (1.5f, 3.5f), "time", 1f));
					iTween.MoveTo (TargetMoney5 [int_tar_money_index], iTween.Hash ("x", Random.Range (4f, 9f), "y", Random.Range (1.5f, 3.5f), "time", 1f));
					StartCoroutine (desMoney (TargetMoney2 [int_tar_money_index]));
					StartCoroutine (desMoney (TargetMoney3 [int_tar_money_index]));
					StartCoroutine (desMoney (TargetMoney4 [int_tar_money_index]));
					StartCoroutine (desMoney (TargetMoney5 [int_tar_money_index]));
				}


			

			TargetEffect[int_tar_effect_index] = Instantiate(effectAllow_coll, new Vector3(8, 2, 0), Quaternion.identity) as GameObject;
			}
			// The coin sound plays on every hit, whether or not coins are spawned.
			SoundManager.Instance.PlaySound("effect_sound_getCoin1");

			if (critical) {
				iTween.MoveTo (TargetText [int_tar_text_index], iTween.Hash ("x", 8f, "y", 1.4f, "time", 0.5f));
			} else {
					iTween.MoveTo (TargetText [int_tar_text_index], iTween.Hash ("x", 8f, "y", 2.8f, "time", 0.8f));
			}

			// Both helpers read the slots just filled, so they must run before the indices advance
			// below.
			desAllow (TargetAllow [int_tar_allow_index]);
			desText (TargetText [int_tar_text_index]);

			// Each hit uses one slot in each buffer. After slot 99 the index returns to 0, so the
			// 101st hit overwrites the references from the first.
			int_tar_allow_index++;
			int_tar_money_index++;
			int_tar_text_index++;

			if (int_tar_allow_index > 99) {
				int_tar_allow_index = 0;
			}
			if (int_tar_money_index > 99) {
				int_tar_money_index = 0;
			}
			if (int_tar_text_index > 99) {
				int_tar_text_index = 0;
			}

				
			break;
		// Tank hits always include the critical bonus, with no roll and no read of critical_prob.
		// A flat tank_Lv × 500 is then added after the fever multiplier. For example, base 7,
		// critical_damage 50 and tank_Lv 2 give 11 + 1000 = 1011, or 55 + 1000 = 1055 in fever
		// time.
		case "allow_tank":
			targetObject.GetComponent<SpriteRenderer> ().sprite = spr_target [0];
			Invoke ("target_cut2", 0.1f);
			cnt++;

			coin_pos_y = Random.Range(0.4f, 0.5f);

			if (ObscuredPrefs.HasKey("allow_Lv")) {
				money_allow = ObscuredPrefs.GetInt ("allow_Lv") * 6;
			} else {
				money_allow = 6;
			}
			if (ObscuredPrefs.HasKey("archerPassive_Lv")) {
				money_archer = (int)Mathf.Ceil (money_allow / 100f * (ObscuredPrefs.GetInt ("archerPassive_Lv") * 10f));
			} else {
				money_archer = (int)Mathf.Ceil (money_allow / 100f * 10f);
			}

			if (ObscuredPrefs.HasKey ("critical_damage")) {
				GameSystem.gs.critical_damage = ObscuredPrefs.GetInt ("critical_damage");
			} else {
				GameSystem.gs.critical_damage = 100;
			}
			int reward_tank = -1;

			if (FiverTime_controler.fiver.isFiverTimeNow) {
				reward_tank = ((money_allow+money_archer) + (int)Mathf.Ceil((money_allow+money_archer) / 100f * GameSystem.gs.critical_damage)) * 5;
			} else {
				reward_tank = (money_allow+money_archer) + (int)Mathf.Ceil((money_allow+money_archer) / 100f * GameSystem.gs.critical_damage);
			}

			reward_tank += ObscuredPrefs.GetInt ("tank_Lv") * 500;

			GameSystem.gs.money += reward_tank;

			SoundManager.Instance.PlaySound ("effect_sound_allowCrush");

			float allow_pos_y_tank = Random.Range (-2.3f, -0.3f);
			float allow_pos_x_tank = Random.Range (6.29f, 7.2f);
			float coin_end_pos_y_tank = Random.Range (1.5f, 3f);
			float money_pos_x_tank = Random.Range (-1.5f, 3f);
	
			// Same arrow placement range as the "allow" case.
			TargetAllow [int_tar_allow_index] = Instantiate (imageTargetAllow, new Vector3 (allow_pos_x_tank, allow_pos_y_tank, 0f), Quaternion.identity);			//여기서 좌표 설정
			TargetText [int_tar_text_index] = Instantiate (imageTargetText, new Vector3 (8f, 2f, 0f), Quaternion.identity);

			TargetText [int_tar_text_index].GetComponent<TextMesh> ().characterSize = 0.3f;
			// Tank amounts show in blue at normal size and motion, without a CRITICAL line.
			TargetText [int_tar_text_index].GetComponent<TextMesh> ().color = Color.blue;
			TargetText [int_tar_text_index].GetComponent<TextMesh> ().text = "" + reward_tank;


			// Coin and effect spawning here matches the "allow" case.
			if (allow.aw.isPassiveOn) {
				TargetMoney [int_tar_money_index] = Instantiate (imageTargetMoney, new Vector3 (7.28f, 0f, 0f), Quaternion.identity);
				iTween.MoveTo (TargetMoney [int_tar_money_index], iTween.Hash ("x", Random.Range (5f, 9f), "y", Random.Range (1f, 2f), "time", 1f));
				StartCoroutine (desMoney (TargetMoney [int_tar_money_index]));

				if (FiverTime_controler.fiver.isFiverTimeNow) {
					TargetMoney2 [int_tar_money_index] = Instantiate (imageTargetMoney, new Vector3 (6.88f, 0f, 0f), Quaternion.identity);
					TargetMoney3 [int_tar_money_index] = Instantiate (imageTargetMoney, new Vector3 (7.08f, 0f, 0f), Quaternion.identity);
					TargetMoney4 [int_tar_money_index] = Instantiate (imageTargetMoney, new Vector3 (7.48f, 0f, 0f), Quaternion.identity);
					TargetMoney5 [int_tar_money_index] = Instantiate (imageTargetMoney, new Vector3 (7.68f, 0f, 0f), Quaternion.identity);

					iTween.MoveTo (TargetMoney2 [int_tar_money_index], iTween.Hash ("x", Random.Range (4f, 9f), "y", Random.Range (1.5f, 3.5f), "time", 1f));
					iTween.MoveTo (TargetMoney3 [int_tar_money_index], iTween.Hash ("x", Random.Range (4f, 9f), "y", Random.Range (1.5f, 3.5f), "time", 1f));
					iTween.MoveTo (TargetMoney4 [int_tar_money_index], iTween.Hash ("x", Random.Range (4f, 9f), "y", Random.Range (1.5f, 3.5f), "time", 1f));
					iTween.MoveTo (TargetMoney5 [int_tar_money_index], iTween.Hash ("x", Random.Range (4f, 9f), "y", Random.Range (1.5f, 3.5f), "time", 1f));
					StartCoroutine (desMoney (TargetMoney2 [int_tar_money_index]));
					StartCoroutine (desMoney (TargetMoney3 [int_tar_money_index]));
					StartCoroutine (desMoney (TargetMoney4 [int_tar_money_index]));
					StartCoroutine (desMoney (TargetMoney5 [int_tar_money_index]));
				}




				TargetEffect [int_tar_effect_index] = Instantiate (effectAllow_coll, new Vector3 (8, 2, 0), Quaternion.identity) as GameObject;
			}
			SoundManager.Instance.PlaySound ("effect_sound_getCoin1");

			iTween.MoveTo (TargetText [int_tar_text_index], iTween.Hash ("x", 8f, "y", 2.8f, "time", 0.8f));

			desAllow (TargetAllow [int_tar_allow_index]);
			desText (TargetText [int_tar_text_index]);

			int_tar_allow_index++;
			int_tar_money_index++;
			int_tar_text_index++;

			if (int_tar_allow_index > 99) {
				int_tar_allow_index = 0;
			}
			if (int_tar_money_index > 99) {
				int_tar_money_index = 0;
			}
			if (int_tar_text_index > 99) {
				int_tar_text_index = 0;
			}


			break;
			// Fly hits follow the tank rule but add a flat fly_Lv × 1000 after the fever
			// multiplier. For example, base 7, critical_damage 50 and fly_Lv 1 give 11 + 1000 =
			// 1011, or 1055 in fever time.
			case "allow_fly":
			targetObject.GetComponent<SpriteRenderer> ().sprite = spr_target [0];
			Invoke ("target_cut2", 0.1f);
			cnt++;


			coin_pos_y = Random.Range(0.4f, 0.5f);


			if (ObscuredPrefs.HasKey("allow_Lv")) {
				money_allow = ObscuredPrefs.GetInt ("allow_Lv") * 6;
			} else {
				money_allow = 6;
			}
			if (ObscuredPrefs.HasKey("archerPassive_Lv")) {
				money_archer = (int)Mathf.Ceil (money_allow / 100f * (ObscuredPrefs.GetInt ("archerPassive_Lv") * 10f));
			} else {
				money_archer = (int)Mathf.Ceil (money_allow / 100f * 10f);
			}

			if (ObscuredPrefs.HasKey ("critical_damage")) {
				GameSystem.gs.critical_damage = ObscuredPrefs.GetInt ("critical_damage");
			} else {
				GameSystem.gs.critical_damage = 100;
			}
			int reward_fly = -1;
			int fly_rand=Random.Range(1,101);

		

			if (FiverTime_controler.fiver.isFiverTimeNow) {
				reward_fly = ((money_allow+money_archer) + (int)Mathf.Ceil((money_allow+money_archer) / 100f * GameSystem.gs.critical_damage)) * 5;
			} else {
				reward_fly = (money_allow+money_archer) + (int)Mathf.Ceil((money_allow+money_archer) / 100f * GameSystem.gs.critical_damage);
			}


			reward_fly += ObscuredPrefs.GetInt ("fly_Lv") * 1000;
			GameSystem.gs.money += reward_fly;


			SoundManager.Instance.PlaySound ("effect_sound_allowCrush");

			float allow_pos_y_fly = Random.Range (-2.3f, -0.3f);
			float allow_pos_x_fly = Random.Range (6.29f, 7.2f);
			float coin_end_pos_y_fly = Random.Range (1.5f, 3f);
			float money_pos_x_fly = Random.Range (-1.5f, 3f);

			TargetAllow [int_tar_allow_index] = Instantiate (imageTargetAllow, new Vector3 (allow_pos_x_fly, allow_pos_y_fly, 0f), Quaternion.identity);			//여기서 좌표 설정
			TargetText [int_tar_text_index] = Instantiate (imageTargetText, new Vector3 (8f, 2f, 0f), Quaternion.identity);

			TargetText [int_tar_text_index].GetComponent<TextMesh> ().characterSize = 0.3f;
			// Fly amounts show in magenta.
			TargetText [int_tar_text_index].GetComponent<TextMesh> ().color = Color.magenta;
			TargetText [int_tar_text_index].GetComponent<TextMesh> ().text = "" + reward_fly;

			if (allow.aw.isPassiveOn) {
				TargetMoney [int_tar_money_index] = Instantiate (imageTargetMoney, new Vector3 (7.28f, 0f, 0f), Quaternion.identity);
				iTween.MoveTo (TargetMoney [int_tar_money_index], iTween.Hash ("x", Random.Range (5f, 9f), "y", Random.Range (1f, 2f), "time", 1f));
				StartCoroutine (desMoney (TargetMoney [int_tar_money_index]));

				if (FiverTime_controler.fiver.isFiverTimeNow) {
					TargetMoney2 [int_tar_money_index] = Instantiate (imageTargetMoney, new Vector3 (6.88f, 0f, 0f), Quaternion.identity);
					TargetMoney3 [int_tar_money_index] = Instantiate (imageTargetMoney, new Vector3 (7.08f, 0f, 0f), Quaternion.identity);
					TargetMoney4 [int_tar_money_index] = Instantiate (imageTargetMoney, new Vector3 (7.48f, 0f, 0f), Quaternion.identity);
					TargetMoney5 [int_tar_money_index] = Instantiate (imageTargetMoney, new Vector3 (7.68f, 0f, 0f), Quaternion.identity);

					iTween.MoveTo (TargetMoney2 [int_tar_money_index], iTween.Hash ("x", Random.Range (4f, 9f), "y", Random.Range (1.5f, 3.5f), "time", 1f));
					iTween.MoveTo (TargetMoney3 [int_tar_money_index], iTween.Hash ("x", Random.Range (4f, 9f), "y", Random.Range (1.5f, 3.5f), "time", 1f));
					iTween.MoveTo (TargetMoney4 [int_tar_money_index], iTween.Hash ("x", Random.Range (4f, 9f), "y", Random.Range (1.5f, 3.5f), "time", 1f));
					iTween.MoveTo (TargetMoney5 [int_tar_money_index], iTween.Hash ("x", Random.Range (4f, 9f), "y", Random.Range (1.5f, 3.5f), "time", 1f));
					StartCoroutine (desMoney (TargetMoney2 [int_tar_money_index]));
					StartCoroutine (desMoney (TargetMoney3 [int_tar_money_index]));
					StartCoroutine (desMoney (TargetMoney4 [int_tar_money_index]));
					StartCoroutine (desMoney (TargetMoney5 [int_tar_money_index]));
				}

				TargetEffect[int_tar_effect_index] = Instantiate(effectAllow_coll, new Vector3(8, 2, 0), Quaternion.identity) as GameObject;
			}
			SoundManager.Instance.PlaySound("effect_sound_getCoin1");

			iTween.MoveTo (TargetText [int_tar_text_index], iTween.Hash ("x", 8f, "y", 2.8f, "time", 0.8f));

			desAllow (TargetAllow [int_tar_allow_index]);
			desText (TargetText [int_tar_text_index]);

			int_tar_allow_index++;
			int_tar_money_index++;
			int_tar_text_index++;

			if (int_tar_allow_index > 99) {
				int_tar_allow_index = 0;
			}
			if (int_tar_money_index > 99) {
				int_tar_money_index = 0;
			}
			if (int_tar_text_index > 99) {
				int_tar_text_index = 0;
			}

			break;

		}


            
	}
	// Update is called once per frame
	void Update()
	{
	}


	/// <summary>
	/// Fades the arrow to alpha 0 with a bounce ease that starts 0.5 s after the call and lasts a
	/// random 1 to 2.5 s, then destroys it delay_time seconds after the call. When a fade
	/// completes, iTween calls AnimationFinishCollisionTree on the object.
	/// </summary>
	void desAllow(GameObject obj){
		float delay_time;

		delay_time = Random.Range (1f, 2.5f);
		iTween.FadeTo(obj, iTween.Hash("a", 0f, "time", delay_time,"delay",0.5f, "easetype",  "easeOutBounce", "oncomplete", "AnimationFinishCollisionTree", "oncompletetarget", obj));
		Destroy (obj, delay_time);
		obj = null;
	}

	/// <summary>
	/// Started once per spawned coin. After 0.5 s it retargets the coin to (0.75, 5.65) over 1.5 s
	/// and hands it to desMoney2.
	/// </summary>
	IEnumerator desMoney(GameObject obj){
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (obj, iTween.Hash ("x", 0.75f, "y", 5.65f, "time", 1.5f));
		desMoney2 (obj);
	}

	/// <summary>
	/// Starts a fade delayed 0.5 s with a random length of 1 to 2.5 s and destroys the coin after
	/// that random time. The second coin sound plays once per coin, so five coins in fever time
	/// play it five times.
	/// </summary>
	void desMoney2(GameObject obj){

		float delay_time;
		delay_time = Random.Range (1f, 2.5f);
		iTween.FadeTo(obj, iTween.Hash("a", 0f, "time", delay_time,"delay",0.5f, "easetype",  "easeOutBounce", "oncomplete", "AnimationFinishCollisionTree", "oncompletetarget", obj));

		SoundManager.Instance.PlaySound ("effect_sound_getCoin2");
		Destroy (obj, delay_time);
		obj = null;
	}

	/// <summary>
	/// The amount text fades from 0.5 s after the call and is destroyed when the fade ends, at 1 s.
	/// </summary>
	void desText(GameObject obj){
		float delay_time;
		delay_time = 0.5f;
		iTween.FadeTo(obj, iTween.Hash("a", 0f, "time", delay_time,"delay",0.5f, "easetype",  "easeOutBounce", "oncomplete", "AnimationFinishCollisionTree", "oncompletetarget", obj));
		Destroy (obj, 0.5f + delay_time);
		obj = null;
	}


	/// <summary>
	/// Destroys and clears the slot at int_tar_allow_index, which after a hit is the next slot to
	/// be written rather than the last one filled.
	/// </summary>
	void desAllow2(){
		Destroy (TargetAllow [int_tar_allow_index]);
		TargetAllow [int_tar_allow_index] = null;
	}
}
