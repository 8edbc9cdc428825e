/*
 * Sets up the player's shooters and their sprite animations at scene start, restoring purchased
 * helpers from ObscuredPrefs. Start replaces the clone and effect arrays with empty 100-slot
 * arrays. It then schedules callbacks by method name: autoPaticleMan every second, fly and tank
 * firing when bought, and autoAllow after a stored delay. It also starts the fly and tank sprite
 * loops, which reschedule themselves. Bought girl1 adds income every second to GameSystem.gs.money
 * from the static tab2_effectList3 table, which Start fills.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class allow : MonoBehaviour {
	public GameObject imageAllow, imageAllow_fly, imageAllow_tank;
	public Sprite[] spr_allow;
	public Sprite spr_fly_allow, spr_tank_allow;
	
	public int int_allowLv_index, int_manLv_index;
	public int cnt;
	
	//화살 생성 관련.
	public GameObject[] obj_clone;
	public GameObject[] obj_fly_clone;
	public GameObject[] obj_tank_clone;
	
	public GameObject obj_man;
	public Sprite[] spr_man;
	
	public GameObject obj_man_fever;
	public Sprite[] spr_man_fever;
	
	//드래곤 고양이.
	public GameObject obj_fly;
	public Sprite[] spr_fly;
	int int_fly_idx;
	
	//이동 장갑차.
	public GameObject obj_tank;
	public Sprite[] spr_tank;
	int int_tank_idx;
	
	public GameObject obj_girl1;
	
	public GameObject obj_girl2;
	public bool girl2_perf;
	
	//전투기 강화 이펙트.
	public GameObject[] obj_effect_man;	
	//플라잉 캣 강화 이펙트.
	public GameObject[] obj_effect_allow;
	//피버 강화 이펙트.
	public GameObject[] obj_fever_allow;
	//드래곤 캣, 이동 장갑차 이펙트.
	public GameObject[] obj_fly_allow, obj_tank_allow;
	
	public Vector3 lookDirection;
	
	
	public float moveSpeed = 5.0f;
	/// <summary>
	/// Set in Awake, so other scripts can reach this instance; if several allow objects exist, the
	/// last one to wake is kept.
	/// </summary>
	public static allow aw;
	
	Touch tempTouchs;
	Vector3 touchedPos;
	bool touchOn;
	
	public int index;
	public int fever_allow_index;
	public int fly_allow_index;
	public int tank_allow_index;
	
	public bool isPassiveOn;
	
	public GUIText text;
	
	public float autoAllow_time;
	
	void Awake(){
		aw = this;
	}
	
	void Start () {
		girl2_perf = false;
		isPassiveOn = true;
		imageAllow.SetActive(false);
		imageAllow_fly.SetActive(false);
		imageAllow_tank.SetActive(false);
		
		// New arrays start with every slot null, replacing any arrays assigned in the inspector.
		obj_clone = new GameObject[100];
		obj_effect_man = new GameObject[100];
		obj_effect_allow = new GameObject[100];
		obj_fever_allow = new GameObject[100];
		obj_fly_allow = new GameObject[100];
		
		obj_fly_clone = new GameObject[100];
		obj_tank_allow = new GameObject[100];
		obj_tank_clone = new GameObject[100];
		
		for(int i = 0; i < 100; i++){
			obj_effect_man[i] = null;
			obj_effect_allow[i] = null;
		}
		for(int i = 0; i < 100; i++){
			obj_clone[i] = null;
			obj_fly_clone[i] = null;
			obj_tank_clone[i] = null;
		}
		
		imageAllow.GetComponent<SpriteRenderer>().sprite = spr_allow[0];
		imageAllow_fly.GetComponent<SpriteRenderer>().sprite = spr_allow[0];
		imageAllow_tank.GetComponent<SpriteRenderer>().sprite = spr_allow[0];
		
		//자동 화살 쏘기.
		InvokeRepeating("autoPaticleMan", 0, 1);
		
		if(ObscuredPrefs.HasKey("isBuyed_fly")){
			if(ObscuredPrefs.GetInt("isBuyed_fly") == 1){
				obj_fly.SetActive(true);
				InvokeRepeating("fly_autoAllow", 0, 0.5f);
			}
		}
		if(ObscuredPrefs.HasKey("isBuyed_tank")){
			if(ObscuredPrefs.GetInt("isBuyed_tank") == 1){
				obj_tank.SetActive(true);
				InvokeRepeating("tank_autoAllow", 0, 1.0f);
			}
		}
		
		// On first run a 5-second default is stored and read back, so both branches use the same
		// persisted value; Invoke fires autoAllow once after that delay.
		if(ObscuredPrefs.HasKey("autoAllow_time")){
			autoAllow_time = ObscuredPrefs.GetFloat("autoAllow_time");
			Invoke("autoAllow", autoAllow_time);
		}
		else{
			ObscuredPrefs.SetFloat("autoAllow_time", 5);
			ObscuredPrefs.Save();		
	
			autoAllow_time = ObscuredPrefs.GetFloat("autoAllow_time");
			Invoke("autoAllow", autoAllow_time);
		}
	
		
		//드래곤 캣 움직임.
		Invoke("flyCutAction", 0.05f);
		
		//이동 장갑차 움직임.
		Invoke("tankCutAction", 0.1f);
		
		
		if(ObscuredPrefs.HasKey("isBuyed_girl1")){
			if(ObscuredPrefs.GetInt("isBuyed_girl1") == 1){
				start_girl1();
			}
		}
		if(ObscuredPrefs.HasKey("isBuyed_girl2")){
			if(ObscuredPrefs.GetInt("isBuyed_girl2") == 1){
				start_girl2();
			}
		}
		// Only the key's presence is checked here, not its stored value.
		if(ObscuredPrefs.HasKey("isBuyed_autoAllow")){
			Invoke("autoAllowInapp", 1);
		}
		
		tab2_effectList3 = new int[1000];
		for(int i = 0; i < 1000; i++){
			// Income for level n is at index n-1: level 1 gives 100000, level 3 gives 100000 + 2 *
			// 500000 = 1100000.
			tab2_effectList3[i] = 100000 + i * 500000;
		}
		
	}
	
	/// <summary>
	/// Mirrors the bought-fly branch of Start; each call adds another repeating fly_autoAllow.
	/// </summary>
	public void start_fly_autoAllow(){
		obj_fly.SetActive(true);
		InvokeRepeating("fly_autoAllow", 0, 0.5f);
	}
	
	public void start_tank_autoAllow(){
		obj_tank.SetActive(true);
		InvokeRepeating("tank_autoAllow", 0, 1.0f);
	}
	
	public void start_girl1(){
		obj_girl1.SetActive(true);
		InvokeRepeating("start_girl1_perf", 0, 1);
	}
	
	public void start_girl1_perf(){
		int girl1_income;
		if(ObscuredPrefs.HasKey("tab2_intNowLv3")){
			// The stored level is 1-based, so valid levels are 1 to 1000.
			girl1_income = tab2_effectList3[ObscuredPrefs.GetInt("tab2_intNowLv3") - 1];
		}else{
			girl1_income = tab2_effectList3[0];
		}
		GameSystem.gs.money += girl1_income;
		// Money is persisted as a string under LongMoney and saved on every tick.
		ObscuredPrefs.SetString("LongMoney", GameSystem.gs.money + "");
		ObscuredPrefs.Save();
	}
	
	/// <summary>
	/// Only sets the flag; Start resets it to false on each scene start.
	/// </summary>
	public void start_girl2(){
		obj_girl2.SetActive(true);
		girl2_perf = true;
	}
	
	/// <summary>
	/// Cycles the first 8 spr_fly frames, one every 0.05 s, and reschedules itself. It runs whether
	/// or not the fly is bought.
	/// </summary>
	void flyCutAction(){
		obj_fly.GetComponent<SpriteRenderer>().sprite = spr_fly[int_fly_idx];
		int_fly_idx++;
		
		if(int_fly_idx >= 8){
			int_fly_idx = 0;
		}
		
		Invoke("flyCutAction", 0.05f);
	}
	
	/// <summary>
	/// Same loop for the tank, 3 frames at 0.1 s each.
	/// </summary>
	void tankCutAction(){
		obj_tank.GetComponent<SpriteRenderer>().sprite = spr_tank[int_tank_idx];
		int_tank_idx++;
		
		if(int_tank_idx >= 3){
			int_tank_idx = 0;
		}
		
		Invoke("tankCutAction", 0.1f);
	}
	
	void archer_cut1(){
		obj_man.GetComponent<SpriteRenderer>().sprite = spr_man[0];
		obj_man_fever.GetComponent<SpriteRenderer>().sprite = spr_man_fever[0];
	}
	
	/// <summary>
	/// Calling archer_cut2 shows frame 1, then frame 2 after 0.1 s, then frame 0 after another 0.1
	/// s. The normal and fever sprites stay in step.
	/// </summary>
	void archer_cut2(){
		obj_man.GetComponent<SpriteRenderer>().sprite = spr_man[1];
		obj_man_fever.GetComponent<SpriteRenderer>().sprite = spr_man_fever[1];
		Invoke("archer_cut3", 0.1f);
	}
	
	void archer_cut3(){
		obj_man.GetComponent<SpriteRenderer>().sprite = spr_man[2];
		obj_man_fever.GetComponent<SpriteRenderer>().sprite = spr_man_fever[2];
		Invoke("archer_cut1", 0.1f);
	}
	
	public static int[] tab2_effectList3;
}
