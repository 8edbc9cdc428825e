/*
 * Runs a timed two-archer duel. Each side fires arrow clones on a self-rescheduling Invoke chain,
 * iTween carries them across the screen, and Update destroys them once they pass the far edge. A
 * coroutine counts down once per second from 20. At zero it compares the two sides' sliders and
 * starts a draw, win or loss sequence. On a draw it uploads the player's computed stats to a
 * server. The static isGameover flag is checked by the firing and pose methods, so setting it
 * stops their chains.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

using CodeStage.AntiCheat.ObscuredTypes;

public class allow_boss : MonoBehaviour {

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
	/// Ring buffers of 100 arrow clones, filled at index and index_pvp. Start replaces any assigned
	/// arrays with fresh ones.
	/// </summary>
	public GameObject[] obj_clone;
	public GameObject[] obj_clone_pvp;

	public GameObject obj_man;
	public Sprite[] spr_man;

	public GameObject obj_man_pvp;
	public Sprite[] spr_man_pvp;

	public Vector3 lookDirection;
	/// <summary>
	/// Set in Awake to the most recently awakened instance.
	/// </summary>
	public static allow_boss aw_boss;

	public ObscuredFloat moveSpeed = 5.0f;

	public int index;
	public int index_pvp;

	public GUIText text;

	/// <summary>
	/// Update destroys slot i of these arrays together with clone slot i.
	/// </summary>
	public GameObject[] obj_effect_man;
	public GameObject[] obj_effect_allow;

	public GameObject[] obj_effect_man_pvp;
	public GameObject[] obj_effect_allow_pvp;


	/// <summary>
	/// Seconds between shots. gameStart sets them to 1, and each shot reads them again when
	/// rescheduling, so a change takes effect from the next shot.
	/// </summary>
	public ObscuredFloat autoAllowSpeed;
	public ObscuredFloat autoAllow_pvp_Speed;

	public float autoAllow_time;

	/// <summary>
	/// Static, so it is shared by every instance. It is set to true only by startTimer when the
	/// countdown runs out.
	/// </summary>
	public static bool isGameover;

	public Sprite[] spr_deadArcher_pvp;
	public GameObject timer;
	public static int TimerCnt = 20;

	/// <summary>
	/// Runs before any Start, so other components can use aw_boss from their own Start.
	/// </summary>
	void Awake(){
		aw_boss = this;
		
	}

	/// <summary>
	/// Start needs spr_allow and spr_allow_pvp to be non-empty, because it reads element 0 of each.
	/// </summary>
	void Start () {
		TimerCnt=20;		

		isGameover = false;

		// The templates stay hidden. Instantiate copies their inactive state, which is why
		// autoAllow activates every clone itself.
		imageAllow.SetActive(false);
		imageAllow_pvp.SetActive (false);

		obj_clone = new GameObject[100];
		obj_effect_man = new GameObject[100];
		obj_effect_allow = new GameObject[100];

		obj_clone_pvp = new GameObject[100];
		obj_effect_man_pvp = new GameObject[100];
		obj_effect_allow_pvp = new GameObject[100];

		for(int i=0;i<100;i++){
			obj_effect_man[i] = null;
			obj_effect_allow[i] = null;

			obj_effect_man_pvp[i] = null;
			obj_effect_allow_pvp[i] = null;


			obj_clone[i] = null;
			obj_clone_pvp[i] = null;
		}

		imageAllow.GetComponent<SpriteRenderer>().sprite = spr_allow[0];
		imageAllow_pvp.GetComponent<SpriteRenderer>().sprite = spr_allow_pvp[0];
		gameStart ();

	}

	/// <summary>
	/// Resets the round, shows the idle poses, schedules each side's first shot after 1 s, and
	/// starts the countdown.
	/// </summary>
	public void gameStart(){
		isGameover = false;

		archer_cut1 ();
		archer_cut1_pvp ();

		TimerCnt = 20;
		
		Debug.Log ("gameStart: ");

		autoAllowSpeed = 1f;
		autoAllow_pvp_Speed = 1f;

		Debug.Log ("start_ autoAllowSpeed: "+autoAllowSpeed);
		Debug.Log ("start_ autoAllow_pvp_Speed: "+autoAllow_pvp_Speed);

		Invoke ("autoAllow", autoAllowSpeed);
		Invoke ("autoAllow_pvp", autoAllow_pvp_Speed);

		StartCoroutine(startTimer());
	}

	/// <summary>
	/// Each run waits 1 s, ticks once, and then starts a fresh copy of itself unless the game is
	/// over. Starting from 20, the counter reaches 0 after 20 ticks, about 20 s.
	/// </summary>
	public IEnumerator startTimer(){
		yield return new WaitForSeconds (1f);
		TimerCnt--;
		timer.GetComponent<Text> ().text = TimerCnt + "";

		if(TimerCnt<=0){ //gameover
			isGameover = true;
			TimerCnt = 20;

			Debug.Log("Timer Over");
			Debug.Log("myHP_now:"+me_attacked.m_at.myHP_now+", enemyHP_now:"+enemy_attacked.e_at.enemyHP_now);

			//timer over
			if(me_attacked.m_at.enery_Bar.GetComponent<Slider> ().value == enemy_attacked.e_at.enery_Bar.GetComponent<Slider> ().value){
				// Equal bar values mean a draw. Both sides are marked dead, the reward texts show
				// zero, and setMyinfo uploads the player's stats.
				me_attacked.m_at.isAlive = false;
				enemy_attacked.e_at.isAlive = false;

				allow_pvp.isGameover = true;

				PvpScene.pvpscne.pvp_draw_window.SetActive(true);
				PvpScene.pvpscne.pvp_go_bt.SetActive(true);
				PvpScene.pvpscne.pvp_quit_bt.SetActive(true);
				PvpScene.pvpscne.RewardWindow.SetActive(true);
				PvpScene.pvpscne.gameRewardDia.text="+0개";
				PvpScene.pvpscne.gameRewardScore.text="+0점";
				StartCoroutine (setMyinfo ());
			}else if(me_attacked.m_at.enery_Bar.GetComponent<Slider>().value > enemy_attacked.e_at.enery_Bar.GetComponent<Slider>().value){
				//win
				enemy_attacked.e_at.isAlive = false;

				// The local bar is higher, so the enemy loses. The death animation started here is
				// allow_pvp.aw_pvp's, not this class's.
				SoundManager.Instance.PlaySound("effect_sound_pvpDie2");

				allow_pvp.isGameover = true;
				StartCoroutine (allow_pvp.aw_pvp.archerDeadCut ());
				StartCoroutine(enemy_attacked.e_at.timeDelay());
			}else if(me_attacked.m_at.enery_Bar.GetComponent<Slider>().value < enemy_attacked.e_at.enery_Bar.GetComponent<Slider>().value){
				// The local bar is lower, so the player loses, and the player's death animation
				// runs through allow_pvp.aw_pvp.
				me_attacked.m_at.isAlive = false;

				SoundManager.Instance.PlaySound("effect_sound_pvpDie2");

				allow_pvp.isGameover = true;
				StartCoroutine (allow_pvp.aw_pvp.archerMeDeadCut ());
				StartCoroutine(me_attacked.m_at.timeDelay());
			}

		}
		// Once the game is over, the timer stops rescheduling itself. Because TimerCnt was reset,
		// the label then reads 20 rather than 0.
		if(!isGameover){
			StartCoroutine (startTimer ());
		}else{
			TimerCnt = 20;
		}
		timer.GetComponent<Text> ().text = TimerCnt + "";

	}

		
	/// <summary>
	/// archer_cut1 shows the idle frame. In a shot, autoAllow calls archer_cut2 after 0.06 s, which
	/// calls archer_cut3 after another 0.06 s, which returns to archer_cut1, so the pose cycle
	/// takes 0.18 s. spr_man needs at least 3 sprites.
	/// </summary>
	void archer_cut1(){
		if(!isGameover) {
			obj_man.GetComponent<SpriteRenderer>().sprite = spr_man[0];
		}
	}

	/// <summary>
	/// The isGameover check stops the chain, so game over freezes whichever frame is showing.
	/// </summary>
	void archer_cut2(){
		if(!isGameover) {
			obj_man.GetComponent<SpriteRenderer>().sprite = spr_man[1];
			Invoke("archer_cut3",0.06f);
		}
	}

	void archer_cut3(){
		if(!isGameover) {
			obj_man.GetComponent<SpriteRenderer>().sprite = spr_man[2];
			Invoke("archer_cut1",0.06f);
		}
	}

	/// <summary>
	/// Mirror of the archer_cut chain for the opposing archer, using spr_man_pvp.
	/// </summary>
	void archer_cut1_pvp(){
		if(!isGameover) {
			obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_man_pvp[0];
		}
	}

	void archer_cut2_pvp(){
		if(!isGameover) {
			obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_man_pvp[1];
			Invoke("archer_cut3_pvp",0.06f);
		}
	}
	
	void archer_cut3_pvp(){
		if(!isGameover) {
			obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_man_pvp[2];
			Invoke("archer_cut1_pvp",0.06f);	
		}
	}

	/// <summary>
	/// Scans all 100 slots on every frame. Local arrows fly toward positive x and are removed past
	/// x = 7. Enemy arrows fly toward negative x and are removed past x = -6. Nulling a slot makes
	/// later frames skip it.
	/// </summary>
	void Update () {

		for(int i=0;i<100;i++){
			if(obj_clone[i]!=null){
				if(obj_clone[i].transform.position.x > 7){
						Destroy(obj_clone[i]);
						obj_clone[i] = null;

						Destroy(obj_effect_allow[i]);
      					obj_effect_allow[i] = null;
				}
			}
				

			if(obj_clone_pvp[i]!=null){
				if(obj_clone_pvp[i].transform.position.x < -6){
						Destroy(obj_clone_pvp[i]);
						obj_clone_pvp[i] = null;

						Destroy(obj_effect_allow_pvp[i]);
      					obj_effect_allow_pvp[i] = null;
				}
			}
		}
	}


	/// <summary>
	/// Fires one local arrow and schedules the next. The clone starts at x = -8 with y = random 0
	/// to 0.5 minus 1.2, so y lies between -1.2 and -0.7. It tweens to x = 15 at that same y over 4
	/// s.
	/// </summary>
	public void autoAllow(){		

		if(!isGameover) {
			SoundManager.Instance.PlaySound("effect_sound_allow");

			obj_man.GetComponent<SpriteRenderer>().sprite = spr_man[0];
			Invoke ("archer_cut2", 0.06f);

			float random_y = Random.Range(0f,0.5f);
			obj_clone [index] = Instantiate (imageAllow, new Vector3 (-8f, (random_y)-1.2f, 0f), Quaternion.identity);			
			iTween.MoveTo (obj_clone [index], iTween.Hash ("x", 15f, "y", random_y-1.2f, "time", 4f));

			obj_clone [index].SetActive (true);

			
			// Wraps from 99 back to 0, so the 101st shot reuses slot 0.
			index++;

			if (index == 100) {
				index = 0;
			}

			// The chain continues only through this call, so once isGameover is true no further
			// shot is scheduled.
			Invoke ("autoAllow", autoAllowSpeed);

		}
	}

	/// <summary>
	/// Mirror of autoAllow for the opponent. Arrows start at x = 8 and tween to x = -15.
	/// </summary>
	public void autoAllow_pvp(){
		if(!isGameover) {

			SoundManager.Instance.PlaySound("effect_sound_allow");

			obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_man_pvp[0];
			Invoke ("archer_cut2_pvp", 0.06f);

			float random_y = Random.Range(0f,0.5f);
			obj_clone_pvp [index_pvp] = Instantiate (imageAllow_pvp, new Vector3 (8f, (random_y)-1.2f, 0f), Quaternion.identity);			
			iTween.MoveTo (obj_clone_pvp [index_pvp], iTween.Hash ("x", -15f, "y", random_y-1.2f, "time", 4f));

			obj_clone_pvp [index_pvp].SetActive (true);


			index_pvp++;

			if (index_pvp == 100) {
				index_pvp = 0;
			}	

			Invoke ("autoAllow_pvp", autoAllow_pvp_Speed);


		}
	}
		
	public void archerCutAction(){
	}

	public void man(){
	}


	/// <summary>
	/// Plays 13 frames on the opposing archer. There are seven 0.08 s waits and five 0.05 s waits,
	/// about 0.81 s in total. spr_deadArcher_pvp needs at least 13 sprites, and the animation is
	/// not gated by isGameover.
	/// </summary>
	public IEnumerator archerDeadCut(){
		obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[0];
		yield return new WaitForSeconds (0.08f);
		obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[1];
		yield return new WaitForSeconds (0.08f);
		obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[2];
		yield return new WaitForSeconds (0.08f);
		obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[3];
		yield return new WaitForSeconds (0.08f);
		obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[4];
		yield return new WaitForSeconds (0.08f);
		obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[5];
		yield return new WaitForSeconds (0.08f);
		obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[6];
		yield return new WaitForSeconds (0.08f);
		obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[7];
		yield return new WaitForSeconds (0.05f);
		obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[8];
		yield return new WaitForSeconds (0.05f);
		obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[9];
		yield return new WaitForSeconds (0.05f);
		obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[10];
		yield return new WaitForSeconds (0.05f);
		obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[11];
		yield return new WaitForSeconds (0.05f);
		obj_man_pvp.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[12];

	}

	/// <summary>
	/// Plays the same 13-frame death sequence on the local archer instead.
	/// </summary>
	public IEnumerator archerMeDeadCut(){
		obj_man.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[0];
		yield return new WaitForSeconds (0.08f);
		obj_man.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[1];
		yield return new WaitForSeconds (0.08f);
		obj_man.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[2];
		yield return new WaitForSeconds (0.08f);
		obj_man.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[3];
		yield return new WaitForSeconds (0.08f);
		obj_man.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[4];
		yield return new WaitForSeconds (0.08f);
		obj_man.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[5];
		yield return new WaitForSeconds (0.08f);
		obj_man.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[6];
		yield return new WaitForSeconds (0.08f);
		obj_man.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[7];
		yield return new WaitForSeconds (0.05f);
		obj_man.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[8];
		yield return new WaitForSeconds (0.05f);
		obj_man.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[9];
		yield return new WaitForSeconds (0.05f);
		obj_man.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[10];
		yield return new WaitForSeconds (0.05f);
		obj_man.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[11];
		yield return new WaitForSeconds (0.05f);
		obj_man.GetComponent<SpriteRenderer>().sprite = spr_deadArcher_pvp[12];

	}

	/// <summary>
	/// Rebuilds the player's combat stats from stored values and sends them as query parameters. It
	/// then refreshes the player info and, in auto mode, starts the next match.
	/// </summary>
	public IEnumerator setMyinfo(){
		Debug.Log("draw setMyinfo");
		string strID = ObscuredPrefs.GetString("gameID");
		// The id uses EscapeDataString, which also escapes characters such as & and =, so a stored
		// id cannot split the query. The other values are plain numbers.
		string esStrID = System.Uri.EscapeDataString(strID);

		int intPet1 = ObscuredPrefs.GetInt("pet1_cnt");
		string strPet1 = System.Uri.EscapeUriString(intPet1+"");


		string strMyInfo_PVPdegree = System.Uri.EscapeUriString(ObscuredPrefs.GetInt("myInfo_PVPdegree")+"");
		string strMyInfo_PVPpoint = System.Uri.EscapeUriString(ObscuredPrefs.GetInt("myInfo_PVPpoint")+"");
		// The key is buttonClick.getMD5 applied to the id followed by the stored PVP point.
		string Key =	buttonClick.getMD5( strID+ObscuredPrefs.GetInt("myInfo_PVPpoint")+"");

		string strEnemyInfo_PVPdegree = ObscuredPrefs.GetInt("enemyInfo_PVPdegree")+"";

		// Flat bonus from the artifact counts stored under index 5: 100, 500, 700, 1200 and 1700
		// per unit, from artifact1 to artifact5.
		float hp = ObscuredPrefs.GetFloat("arhcer_HP_max")+ObscuredPrefs.GetInt("artifact1_cnt[5]")*100+ObscuredPrefs.GetInt("artifact2_cnt[5]")*500+ObscuredPrefs.GetInt("artifact3_cnt[5]")*700+ObscuredPrefs.GetInt("artifact4_cnt[5]")*1200+ObscuredPrefs.GetInt("artifact5_cnt[5]")*1700;
		// Percent bonus from index 3 counts at 2, 8, 10, 15 and 20 percent per unit. Example: base
		// 1000 plus one artifact1_cnt[5] gives 1100. Two artifact2_cnt[3] add 16 percent, giving
		// 1100 + 11 * 16 = 1276. The sent value is truncated to int.
		float hp2 = hp+(hp/100)*(ObscuredPrefs.GetInt("artifact1_cnt[3]")*2+ObscuredPrefs.GetInt("artifact2_cnt[3]")*8+ObscuredPrefs.GetInt("artifact3_cnt[3]")*10+ObscuredPrefs.GetInt("artifact4_cnt[3]")*15+ObscuredPrefs.GetInt("artifact5_cnt[3]")*20);

		Debug.Log("hp2 : "+hp2);

		string strMyhp = System.Uri.EscapeUriString(((int)hp2)+"");

		int def = ObscuredPrefs.GetInt("arhcer_def_max") + ObscuredPrefs.GetInt("artifact1_cnt[6]")*100+ObscuredPrefs.GetInt("artifact2_cnt[6]")*500+ObscuredPrefs.GetInt("artifact3_cnt[6]")*700+ObscuredPrefs.GetInt("artifact4_cnt[6]")*1200+ObscuredPrefs.GetInt("artifact5_cnt[6]")*1700;
		// Dividing by 100.0 keeps the fraction until the final cast. Example: def 250 with one
		// artifact1_cnt[1] gives 250 + (int)(2.5 * 2) = 255.
		int def2 = def + (int)((def/100.0)*(ObscuredPrefs.GetInt("artifact1_cnt[1]")*2+ObscuredPrefs.GetInt("artifact2_cnt[1]")*8+ObscuredPrefs.GetInt("artifact3_cnt[1]")*10+ObscuredPrefs.GetInt("artifact4_cnt[1]")*15+ObscuredPrefs.GetInt("artifact5_cnt[1]")*20));

		string strMydef = System.Uri.EscapeUriString(def2+"");

		// Base avoid plus 2 per artifact1_cnt[4], clamped so it never goes below 0.
		int avoid =  ObscuredPrefs.GetInt("arhcer_atk_avoid")+ObscuredPrefs.GetInt("artifact1_cnt[4]")*2;
		if(avoid<0){
			avoid = 0;
		}
		string strMyAtkAvoid = System.Uri.EscapeUriString(avoid+"");

		int art_attack = ObscuredPrefs.GetInt("arhcer_attack");
		// Attack and pass follow the defence pattern. Attack takes its flat part from index 7 and
		// its percent from index 0. Pass takes its flat part from index 8 and its percent from
		// index 2.
		art_attack = art_attack+ObscuredPrefs.GetInt("artifact1_cnt[7]")*100+ObscuredPrefs.GetInt("artifact2_cnt[7]")*500+ObscuredPrefs.GetInt("artifact3_cnt[7]")*700+ObscuredPrefs.GetInt("artifact4_cnt[7]")*1200+ObscuredPrefs.GetInt("artifact5_cnt[7]")*1700;
		art_attack = art_attack+(int)((art_attack/100.0)*(ObscuredPrefs.GetInt("artifact1_cnt[0]")*2+ObscuredPrefs.GetInt("artifact2_cnt[0]")*8+ObscuredPrefs.GetInt("artifact3_cnt[0]")*10+ObscuredPrefs.GetInt("artifact4_cnt[0]")*15+ObscuredPrefs.GetInt("artifact5_cnt[0]")*20));
		string strMyAtkPower = System.Uri.EscapeUriString(art_attack+"");

		int art_pass =  ObscuredPrefs.GetInt("arhcer_pass");
		art_pass = art_pass+ObscuredPrefs.GetInt("artifact1_cnt[8]")*100+ObscuredPrefs.GetInt("artifact2_cnt[8]")*500+ObscuredPrefs.GetInt("artifact3_cnt[8]")*700+ObscuredPrefs.GetInt("artifact4_cnt[8]")*1200+ObscuredPrefs.GetInt("artifact5_cnt[8]")*1700;
		art_pass = art_pass+(int)((art_pass/100.0)*(ObscuredPrefs.GetInt("artifact1_cnt[2]")*2+ObscuredPrefs.GetInt("artifact2_cnt[2]")*8+ObscuredPrefs.GetInt("artifact3_cnt[2]")*10+ObscuredPrefs.GetInt("artifact4_cnt[2]")*15+ObscuredPrefs.GetInt("artifact5_cnt[2]")*20));
		string strMyAtkpass = System.Uri.EscapeUriString(art_pass+"");

		string strMyAtkSpeed = System.Uri.EscapeUriString(ObscuredPrefs.GetFloat("arhcer_atk_apeed")+"");

		// Sends one GET request and waits for it to finish. The response body is never read.
		WWW insertSetMyInfo = new WWW("http://archer-rank.example/archer_allow_rank_myPvpInfoSetInsert3.php?id=" + esStrID + "&pvp_degree="+ strMyInfo_PVPdegree + "&pvp_point=" + strMyInfo_PVPpoint+"&def_max="+strMydef+"&hp_max="+strMyhp+"&speed_attack="+strMyAtkSpeed+"&pvp_avoid="+strMyAtkAvoid+"&pvp_attack="+strMyAtkPower+"&pet1_lv="+strPet1+"&Key="+Key);
		yield return insertSetMyInfo;

		// Reloads the player's info after the upload so it reflects the sent values.
		StartCoroutine(PvpScene.pvpscne.get_myInfo());


		// Runs only if either purchase key exists and the auto flag is on. After a 0.1 s wait, it
		// presses the go button on the player's behalf.
		if(ObscuredPrefs.HasKey("isBuyed_pvp1")||ObscuredPrefs.HasKey("isBuyed_pvp2")){

			yield return new WaitForSeconds(0.1f);
			if(pvp_infoButton.pi.pvp_isAuto_now){			
				PvpScene.pvpscne.pvp_go_bt_Click();
			}
		}



	}



}
