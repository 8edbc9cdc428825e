/*
 * Runs the first two tabs of an upgrade window. On Start it restores every upgrade level from
 * ObscuredPrefs, or writes level-1 defaults on first run. It then builds per-level price tables
 * into static arrays, fills the price, level and current/next effect labels, and hooks up the buy
 * and icon buttons. Buy clicks go to itemBuy, for eight tab-1 upgrades paid in gold or gems, or to
 * itemBuy_tab2, for four tab-2 upgrades paid in gems that also need an ownership key. Both check
 * the balance, deduct it, raise the level, refresh the same labels and save results under keys
 * that other components read back. Start must run before any purchase, because the price arrays
 * are only created there.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;


/// <summary>
/// A MonoBehaviour exposed through two static self-references, gut1 and gutab1, both assigned in
/// Start and never cleared by this class.
/// </summary>
public class GameUpgradeTab1 : MonoBehaviour {

	/// <summary>
	/// Tab-1 buy buttons. After Start, the onClick of item N calls itemBuy(N) with N fixed in the
	/// delegate.
	/// </summary>
	public Button bt_window1_buy_tab1_item1;
	public Button bt_window1_buy_tab1_item2;
	public Button bt_window1_buy_tab1_item3;
	public Button bt_window1_buy_tab1_item4;
	public Button bt_window1_buy_tab1_item5;
	public Button bt_window1_buy_tab1_item6;
	public Button bt_window1_buy_tab1_item7;
	public Button bt_window1_buy_tab1_item8;
	/// <summary>
	/// Tab-1 icon objects. Start takes their Button component and routes clicks to
	/// tab1_sub1_icons_Click, so each object needs a Button or Start throws when it reaches that
	/// line.
	/// </summary>
	public GameObject bt_window1_icon_tab1_item1;
	public GameObject bt_window1_icon_tab1_item2;
	public GameObject bt_window1_icon_tab1_item3;
	public GameObject bt_window1_icon_tab1_item4;
	public GameObject bt_window1_icon_tab1_item5;
	public GameObject bt_window1_icon_tab1_item6;
	public GameObject bt_window1_icon_tab1_item7;
	public GameObject bt_window1_icon_tab1_item8;


	/// <summary>
	/// Tab-2 buy buttons, routed to itemBuy_tab2 with their item number.
	/// </summary>
	public Button bt_window1_buy_tab2_item1;
	public Button bt_window1_buy_tab2_item2;
	public Button bt_window1_buy_tab2_item3;
	public Button bt_window1_buy_tab2_item4;
	/// <summary>
	/// Tab-2 icon objects, routed to tab2_sub1_icons_Click. Like the tab-1 icons, each needs a
	/// Button component.
	/// </summary>
	public GameObject bt_window1_icon_tab2_item1;
	public GameObject bt_window1_icon_tab2_item2;
	public GameObject bt_window1_icon_tab2_item3;
	public GameObject bt_window1_icon_tab2_item4;


	/// <summary>
	/// Tab-1 levels, starting at 1. Each level is also the index into its price list, so at level N
	/// the label shows, and itemBuy charges, priceListN[N].
	/// </summary>
	private ObscuredInt intNowLv1 = 1;
	private ObscuredInt intNowLv2 = 1;
	private ObscuredInt intNowLv3 = 1;
	private ObscuredInt intNowLv4 = 1;
	private ObscuredInt intNowLv5 = 1;
	private ObscuredInt intNowLv6 = 1;
	private ObscuredInt intNowLv7 = 1;
	private ObscuredInt intNowLv8 = 1;

	/// <summary>
	/// 탭1_궁수스킬 레벨업 금액측정
	/// </summary>
	public static int[] priceList1;
	/// <summary>
	/// 탭1_화살등급 레벨업 금액측정
	/// </summary>
	public static int[] priceList2;
	/// <summary>
	/// 탭1_크리티컬확률 레벨업 금액측정
	/// </summary>
	public static int[] priceList3;
	/// <summary>
	/// 탭1_크리티컬 데미지 레벨업 금액측정
	/// </summary>
	public static int[] priceList4;
	/// <summary>
	/// 탭1_피버타임 쿨타임감소 레벨업 금액측정
	/// </summary>
	public static int[] priceList5;
	/// <summary>
	/// 탭1_피버타임 시전시간증가 레벨업 금액측정
	/// </summary>
	public static int[] priceList6;
	/// <summary>
	/// 탭1_오토화살 발사주기 감소 레벨업 금액측정
	/// </summary>
	public static int[] priceList7;
	/// <summary>
	/// 탭1_화살등급 레벨업 금액측정
	/// </summary>
	public static int[] priceList8;

	/// <summary>
	/// 탭2_화살탱크 레벨업 금액측정
	/// </summary>
	public static int[] tab2_priceList1;
	/// <summary>
	/// 탭2_화살곱터 레벨업 금액측정
	/// </summary>
	public static int[] tab2_priceList2;
	/// <summary>
	/// 탭2_골드버프 레벨별 효과값
	/// </summary>
	public static int[] tab2_effectList3;
	/// <summary>
	/// 탭2_요정버프 레벨업 금액측정
	/// </summary>
	public static int[] tab2_priceList4;



	/// <summary>
	/// Price labels for tab-1 items 1–8. Each holds either a thousands-separated price or the text
	/// MAX.
	/// </summary>
	public Text price_tab1_text1;
	public Text price_tab1_text2;
	public Text price_tab1_text3;
	public Text price_tab1_text4;
	public Text price_tab1_text5;
	public Text price_tab1_text6;
	public Text price_tab1_text7;
	public Text price_tab1_text8;


	/// <summary>
	/// Price labels for tab-2 items 1–4. Below its cap, item 3 always shows the fixed text 1000.
	/// </summary>
	public Text tab2_price_tab1_text1;
	public Text tab2_price_tab1_text2;
	public Text tab2_price_tab1_text3;
	public Text tab2_price_tab1_text4;



	/// <summary>
	/// Tab-2 levels, starting at 1 and saved under tab2_intNowLv1..4. Items 1 and 2 index their
	/// tables by level; items 3 and 4 index by level minus one for the current value.
	/// </summary>
	ObscuredInt tab2_intNowLv1 = 1;
	ObscuredInt tab2_intNowLv2 = 1;
	ObscuredInt tab2_intNowLv3 = 1;
	ObscuredInt tab2_intNowLv4 = 1;


	/// <summary>
	/// Label arrays shared by both tabs. Indices 0–6 belong to tab-1 items 1–7 and indices 8–11 to
	/// tab-2 items 1–4, so each array needs at least 12 entries.
	/// </summary>
	public Text[] Txt_nowLV;
	public Text[] Txt_nowEffect;
	public Text[] Txt_nextEffect;
	/// <summary>
	/// Static handle to this instance, set near the end of Start once every table exists.
	/// </summary>
	public static GameUpgradeTab1 gutab1;

	//알림메시지
	public GameObject alertMessage_window;
	/// <summary>
	/// OK button of the plain info popup. Its handler hides the popup and clears
	/// buttonClick.bc.alertWindow_isOpened.
	/// </summary>
	public GameObject alertMessage_okBt;
	public Text alertMessage_message;

	//재화부족 메시지
	public GameObject alertMessage_window2;
	/// <summary>
	/// Buttons of the shortage popup. Both close it; only OK goes on to open the shop.
	/// </summary>
	public GameObject alertMessage_okBt2;
	public GameObject alertMessage_cancleBt2;
	public Text alertMessage_message2;


	/// <summary>
	/// Static handle set as the first step of Start, before any table is built.
	/// </summary>
	public static GameUpgradeTab1 gut1;
	/// <summary>
	/// Chooses the shop tab opened by the shortage popup's OK: 1 gold, 2 gems, 3 and 4 two other
	/// tabs, anything else none. This class writes only 1, on gold shortfalls, and 2, on gem
	/// shortfalls. It starts at -1 and keeps its last value after the popup closes.
	/// </summary>
	public int nowLeck = -1;




	/// <summary>
	/// 가격 세팅
	/// </summary>
	void Start ()
	{	
		// Assigned before the prefs and tables, so the reference exists even if a later step of
		// Start throws.
		gut1 = this;
		
		
		// Only intNowLv1 is tested. If it exists, all eight keys are read; otherwise all eight are
		// written as 1 and saved together.
		if (ObscuredPrefs.HasKey ("intNowLv1")) {
			intNowLv1 = ObscuredPrefs.GetInt ("intNowLv1");
			intNowLv2 = ObscuredPrefs.GetInt ("intNowLv2");
			intNowLv3 = ObscuredPrefs.GetInt ("intNowLv3");
			intNowLv4 = ObscuredPrefs.GetInt ("intNowLv4");
			intNowLv5 = ObscuredPrefs.GetInt ("intNowLv5");
			intNowLv6 = ObscuredPrefs.GetInt ("intNowLv6");
			intNowLv7 = ObscuredPrefs.GetInt ("intNowLv7");
			intNowLv8 = ObscuredPrefs.GetInt ("intNowLv8");
		} else {
			// First run: the field initialisers (1) become the saved levels, so the reads in later
			// sessions find every key.
			ObscuredPrefs.SetInt ("intNowLv1", intNowLv1);
			ObscuredPrefs.SetInt ("intNowLv2", intNowLv2);
			ObscuredPrefs.SetInt ("intNowLv3", intNowLv3);
			ObscuredPrefs.SetInt ("intNowLv4", intNowLv4);
			ObscuredPrefs.SetInt ("intNowLv5", intNowLv5);
			ObscuredPrefs.SetInt ("intNowLv6", intNowLv6);
			ObscuredPrefs.SetInt ("intNowLv7", intNowLv7);
			ObscuredPrefs.SetInt ("intNowLv8", intNowLv8);
			ObscuredPrefs.Save ();
		}


		//탭2 레벨 불러오기 및 초기값 부여
		if (ObscuredPrefs.HasKey ("tab2_intNowLv1")) {
			// Same scheme as tab 1, keyed on tab2_intNowLv1 alone.
			tab2_intNowLv1 = ObscuredPrefs.GetInt ("tab2_intNowLv1");
			tab2_intNowLv2 = ObscuredPrefs.GetInt ("tab2_intNowLv2");
			tab2_intNowLv3 = ObscuredPrefs.GetInt ("tab2_intNowLv3");
			tab2_intNowLv4 = ObscuredPrefs.GetInt ("tab2_intNowLv4");
			
		} else {
			// First-run defaults for tab 2, saved at once.
			ObscuredPrefs.SetInt ("tab2_intNowLv1", tab2_intNowLv1);
			ObscuredPrefs.SetInt ("tab2_intNowLv2", tab2_intNowLv2);
			ObscuredPrefs.SetInt ("tab2_intNowLv3", tab2_intNowLv3);
			ObscuredPrefs.SetInt ("tab2_intNowLv4", tab2_intNowLv4);
			ObscuredPrefs.Save ();
		}
		 
		//탭1: priceList[ 레벨 ];
		// 궁수 스킬
		priceList1 = new int[13];
		// The index is the current level, so at level 1 the next purchase costs 126,000 gold.
		// Indices 0 and 12 stay 0 and are never charged, because level 12 is the cap.
		priceList1 [1] = 126000;
		priceList1 [2] = 372000;
		priceList1 [3] = 608000;
		priceList1 [4] = 1244000;
		priceList1 [5] = 3889600;
		priceList1 [6] = 11696000;
		priceList1 [7] = 26099200;
		priceList1 [8] = 32099200;
		priceList1 [9] = 56099200;
		priceList1 [10] = 106099200;
		priceList1 [11] = 130992000;


		// Any level above 11 is shown as MAX, which matches the cap of 12 that itemBuy enforces.
		if (intNowLv1 > 11) {
			price_tab1_text1.text = "MAX";
			Txt_nowEffect [0].text = "현재: 공격력 +120%";
			Txt_nextEffect [0].text = "다음: MAX";
		} else {
			// {0:#,###} inserts group separators, following the current culture, so 126000 prints
			// as 126,000.
			price_tab1_text1.text = string.Format ("{0:#,###}", priceList1 [intNowLv1]);
			// Level L shows +10L% now and +10(L+1)% next. Each of the levels 1–11 has its own
			// case.
			switch (intNowLv1) {
			case 1:
				Txt_nowEffect [0].text = "현재: 공격력 +10%";
				Txt_nextEffect [0].text = "다음: 공격력 +20%";
				break;
			case 2:
				Txt_nowEffect [0].text = "현재: 공격력 +20%";
				Txt_nextEffect [0].text = "다음: 공격력 +30%";
				break;
			case 3:
				Txt_nowEffect [0].text = "현재: 공격력 +30%";
				Txt_nextEffect [0].text = "다음: 공격력 +40%";
				break;
			case 4:
				Txt_nowEffect [0].text = "현재: 공격력 +40%";
				Txt_nextEffect [0].text = "다음: 공격력 +50%";
				break;
			case 5:
				Txt_nowEffect [0].text = "현재: 공격력 +50%";
				Txt_nextEffect [0].text = "다음: 공격력 +60%";
				break;
			case 6:
				Txt_nowEffect [0].text = "현재: 공격력 +60%";
				Txt_nextEffect [0].text = "다음: 공격력 +70%";
				break;
			case 7:
				Txt_nowEffect [0].text = "현재: 공격력 +70%";
				Txt_nextEffect [0].text = "다음: 공격력 +80%";
				break;
			case 8:
				Txt_nowEffect [0].text = "현재: 공격력 +80%";
				Txt_nextEffect [0].text = "다음: 공격력 +90%";
				break;
			case 9:
				Txt_nowEffect [0].text = "현재: 공격력 +90%";
				Txt_nextEffect [0].text = "다음: 공격력 +100%";
				break;
			case 10:
				Txt_nowEffect [0].text = "현재: 공격력 +100%";
				Txt_nextEffect [0].text = "다음: 공격력 +110%";
				break;
			case 11:
				Txt_nowEffect [0].text = "현재: 공격력 +110%";
				Txt_nextEffect [0].text = "다음: 공격력 +120%";
				break;
			}

		}
		Txt_nowLV [0].text = "(현재 레벨 : " + intNowLv1 + ")";


		//화살등급
		priceList2 = new int[97];
		for (int i = 1; i < 20; i++) {
			priceList2 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 1.6f);
		}
		for (int i = 20; i < 40; i++) {
			priceList2 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 2.1f);
		}
		for (int i = 40; i < 60; i++) {
			priceList2 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 4.2f);
		}

		for (int i = 60; i < 70; i++) {
			priceList2 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 7.5f);
		}
		for (int i = 70; i < 80; i++) {
			priceList2 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 11.6f);
		}
		for (int i = 80; i < 90; i++) {
			priceList2 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 14.6f);
		}	
		for (int i = 90; i < 96; i++) {
			priceList2 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 18.6f);
		}


		// Levels above 95 show MAX. The bonus text is level×6, so level 10 shows +60 now and +66
		// next.
		if (intNowLv2 > 95) {
			price_tab1_text2.text = "MAX";
			Txt_nowEffect [1].text = "현재: 공격력 +" + intNowLv2 * 6;
			Txt_nextEffect [1].text = "다음: MAX";
		} else {
			price_tab1_text2.text = string.Format ("{0:#,###}", priceList2 [intNowLv2]);
			Txt_nowEffect [1].text = "현재: 공격력 +" + intNowLv2 * 6;
			Txt_nextEffect [1].text = "다음: 공격력 +" + ((intNowLv2 * 6) + 6);
		}
		Txt_nowLV [1].text = "(현재 레벨 : " + intNowLv2 + ")";


		//크리티컬확률
		priceList3 = new int[101];
		for (int i = 1; i < 10; i++) {
			priceList3 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 1.3f);
		}
		for (int i = 10; i < 20; i++) {
			priceList3 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 1.4f);
		}
		for (int i = 20; i < 30; i++) {
			priceList3 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 1.5f);
		}
		for (int i = 30; i < 40; i++) {
			priceList3 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 1.8f);
		}
		for (int i = 40; i < 50; i++) {
			priceList3 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 2f);
		}	
		for (int i = 50; i < 60; i++) {
			priceList3 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 2.3f);
		}	
		for (int i = 60; i < 70; i++) {
			priceList3 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 2.5f);
		}	
		for (int i = 70; i < 80; i++) {
			priceList3 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 3f);
		}	
		for (int i = 80; i < 90; i++) {
			priceList3 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 4f);
		}	
		for (int i = 90; i < 100; i++) {
			priceList3 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 4.5f);
		}

		// The chance shown equals the level in percent, so level 5 shows +5% now and +6% next.
		// Levels above 99 show MAX.
		if (intNowLv3 > 99) {
			price_tab1_text3.text = "MAX";
			Txt_nowEffect [2].text = "현재: 확률 +" + intNowLv3 + "%";
			Txt_nextEffect [2].text = "다음: MAX";
		} else {
			price_tab1_text3.text = string.Format ("{0:#,###}", priceList3 [intNowLv3]);
			Txt_nowEffect [2].text = "현재: 확률 +" + intNowLv3 + "%";
			Txt_nextEffect [2].text = "다음: 확률 +" + (intNowLv3 + 1) + "%";
		}
		Txt_nowLV [2].text = "(현재 레벨 : " + intNowLv3 + ")";






		//크리티컬 데미지
		priceList4 = new int[601];
		for (int i = 1; i < 100; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 1.4f);
		}
		for (int i = 100; i < 110; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 1.6f);
		}
		for (int i = 110; i < 120; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 1.7f);
		}
		for (int i = 120; i < 130; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 1.8f);
		}
		for (int i = 130; i < 140; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 1.9f);
		}	
		for (int i = 140; i < 150; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 2f);
		}	
		for (int i = 150; i < 160; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 2.1f);
		}	
		for (int i = 160; i < 170; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 2.2f);
		}
		for (int i = 170; i < 180; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 2.3f);
		}	
		for (int i = 180; i < 190; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 2.4f);
		}
		for (int i = 190; i < 200; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 2.5f);
		}


		for (int i = 200; i < 210; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 2.6f);
		}
		for (int i = 210; i < 220; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 2.7f);
		}	
		for (int i = 220; i < 230; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 2.5f);
		}	
		for (int i = 230; i < 240; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 2.5f);
		}	
		for (int i = 240; i < 250; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 2.8f);
		}	
		for (int i = 250; i < 260; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 2.9f);
		}	
		for (int i = 260; i < 270; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 3f);
		}	
		for (int i = 270; i < 280; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 3.1f);
		}
		for (int i = 280; i < 290; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 3.2f);
		}	
		for (int i = 290; i < 300; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 3.3f);
		}

		// From level 300 onward, each band covers 100 levels instead of 10.
		for (int i = 300; i < 400; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 3.8f);
		}
		for (int i = 400; i < 500; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 4.3f);
		}
		for (int i = 500; i < 600; i++) {
			priceList4 [i] = (int)(10 * (i * 3) * (30 + (i - 1) * 10) * 4.8f);
		}





		// The bonus shown is level+99 percent, so level 1 shows +100%. itemBuy saves the same
		// figure as critical_damage.
		if (intNowLv4 > 599) {
			price_tab1_text4.text = "MAX";
			Txt_nowEffect [3].text = "현재: 공격력 +" + (((intNowLv4 + 99)) + "%");
			Txt_nextEffect [3].text = "다음: MAX";
		} else {
			price_tab1_text4.text = string.Format ("{0:#,###}", priceList4 [intNowLv4]);
			Txt_nowEffect [3].text = "현재: 공격력 +" + (((intNowLv4 + 99)) + "%");
			Txt_nextEffect [3].text = "다음: 공격력 +" + (((intNowLv4 + 100) + "%"));
		}
		Txt_nowLV [3].text = "(현재 레벨 : " + intNowLv4 + ")";





		//피버타임 대기시간 감소
		priceList5 = new int[52];
		for (int i = 1; i < 51; i++) {
			priceList5 [i] = 150 + (150 * i) / 10;
		}
		// The cooldown shown is 101 − level seconds: 100 s at level 1 and 51 s at level 50. Past
		// 50, the fixed 50 s is the value a purchase at level 50 saves.
		if (intNowLv5 > 50) {
			price_tab1_text5.text = "MAX";
			Txt_nowEffect [4].text = "현재: 대기시간 50초";
			Txt_nextEffect [4].text = "다음: MAX";
		} else {
			price_tab1_text5.text = string.Format ("{0:#,###}", priceList5 [intNowLv5]);
			Txt_nowEffect [4].text = "현재: 대기시간 " + (101 - intNowLv5) + "초";
			Txt_nextEffect [4].text = "다음: 대기시간 " + (101 - intNowLv5 - 1) + "초";
		
		}
		Txt_nowLV [4].text = "(현재 레벨 : " + intNowLv5 + ")";





		//피버타임
		priceList6 = new int[21];
		for (int i = 1; i < 20; i++) {
			priceList6 [i] = 350 + (350 * i) / 10;
		}

		// The cast time shown is 14 + level seconds, 15 s at level 1. Level 20 is MAX and shows 34
		// s, which is 14 + 20.
		if (intNowLv6 > 19) {
			price_tab1_text6.text = "MAX";
			Txt_nowEffect [5].text = "현재: 시전시간 34초";
			Txt_nextEffect [5].text = "다음: MAX";
		} else {
			price_tab1_text6.text = string.Format ("{0:#,###}", priceList6 [intNowLv6]);
			Txt_nowEffect [5].text = "현재: 시전시간 " + (14 + intNowLv6) + "초";
			Txt_nextEffect [5].text = "다음: 시전시간 " + (14 + intNowLv6 + 1) + "초";
		}
		Txt_nowLV [5].text = "(현재 레벨 : " + intNowLv6 + ")";





		// 화살발사주기 단축
		priceList7 = new int[42];
		// Gem price for level i is 500 + 50i: level 1 costs 550 and level 40 costs 2500.
		for (int i = 1; i < 41; i++) {
			priceList7 [i] = 500 + (500 * i) / 10;
		}
		// The interval shown is 5.1 − level/10 seconds: 5.0 s at level 1, 1.1 s at level 40, and 1
		// s at MAX (level 41).
		if (intNowLv7 > 40) {
			price_tab1_text7.text = "MAX";
			Txt_nowEffect [6].text = "현재: 발사주기 1초";
			Txt_nextEffect [6].text = "다음: MAX";
		} else {
			// Math.Round to two places hides float residue; for example, 5.1f minus 0.1f would
			// otherwise print with extra digits.
			price_tab1_text7.text = string.Format ("{0:#,###}", priceList7 [intNowLv7]);
			//소수점 2자리까지 짜르기
			Txt_nowEffect [6].text = "현재: 발사주기 " + System.Math.Round (5.1f - (intNowLv7 / 10f), 2) + "초";
			Txt_nextEffect [6].text = "다음: 발사주기 " + System.Math.Round ((5.1f - (intNowLv7 / 10f)) - 0.1f, 2) + "초";
		}
		Txt_nowLV [6].text = "(현재 레벨 : " + intNowLv7 + ")";






		// Arrow-tank price for levels 1–1000 is 500 + 50i gems, from 550 up to 50,500. Level 1001
		// is MAX.
		tab2_priceList1 = new int[1002];
		for (int i = 1; i < 1001; i++) {
			tab2_priceList1 [i] = 500 + (500 * i) / 10;
		}

		// The bonus shown is level × 500, so level 3 shows +1500 now and +2000 next.
		if (tab2_intNowLv1 > 1000) {
			tab2_price_tab1_text1.text = "MAX";
			Txt_nowEffect [8].text = "현재: 공격력 +" + tab2_intNowLv1 * 500;
			Txt_nextEffect [8].text = "다음: MAX";
		} else {
			tab2_price_tab1_text1.text = string.Format ("{0:#,###}", tab2_priceList1 [tab2_intNowLv1]);
			Txt_nowEffect [8].text = "현재: 공격력 +" + tab2_intNowLv1 * 500;
			Txt_nextEffect [8].text = "다음: 공격력 +" + (tab2_intNowLv1 + 1) * 500;
		}
		Txt_nowLV [8].text = "(현재 레벨 : " + tab2_intNowLv1 + ")";





		// Same price curve as the tank. Here the bonus shown is level × 1000.
		tab2_priceList2 = new int[1002];
		for (int i = 1; i < 1001; i++) {
			tab2_priceList2 [i] = 500 + (500 * i) / 10;
		}

		if (tab2_intNowLv2 > 1000) {
			tab2_price_tab1_text2.text = "MAX";
			Txt_nowEffect [9].text = "현재: 공격력 +" + tab2_intNowLv2 * 1000;
			Txt_nextEffect [9].text = "다음: MAX";
		} else {
			tab2_price_tab1_text2.text = string.Format ("{0:#,###}", tab2_priceList2 [tab2_intNowLv2]);
			Txt_nowEffect [9].text = "현재: 공격력 +" + tab2_intNowLv2 * 1000;
			Txt_nextEffect [9].text = "다음: 공격력 +" + (tab2_intNowLv2 + 1) * 1000;
		}
		Txt_nowLV [9].text = "(현재 레벨 : " + tab2_intNowLv2 + ")";









		// Gold-per-second values for indices 0–999: 100,000 + 500,000·i. At i=999 this is
		// 499,600,000, which is still within int.
		tab2_effectList3 = new int[1000];
		//배열첨자3번(궁수골드버프)
		for (int i = 0; i < 1000; i++) {
			tab2_effectList3 [i] = 100000 + (i * 500000);
		}


		// Level L shows index L−1 now and index L next, divided by 10,000 for the 만 unit. Level 1
		// therefore shows 10 now and 60 next, and MAX at level 1000 reads index 999, the last
		// entry.
		if (tab2_intNowLv3 >= 1000) {
			tab2_price_tab1_text3.text = "MAX";
			Txt_nowEffect [10].text = "현재: 초당골드(" + string.Format ("{0:#,###}", tab2_effectList3 [tab2_intNowLv3 - 1] / 10000) + "만)";
			Txt_nextEffect [10].text = "MAX";
		} else {
			// The fixed 1000 matches the flat gem charge in itemBuy_tab2 case 3.
			tab2_price_tab1_text3.text = "1000";
			Txt_nowEffect [10].text = "현재: 초당골드(" + string.Format ("{0:#,###}", tab2_effectList3 [tab2_intNowLv3 - 1] / 10000) + "만)";
			Txt_nextEffect [10].text = "다음: 초당골드(" + string.Format ("{0:#,###}", tab2_effectList3 [tab2_intNowLv3] / 10000) + "만)";
		}
		Txt_nowLV [10].text = "(현재 레벨 : " + tab2_intNowLv3 + ")";







		// Ten prices indexed by level−1: 5,000 at level 1 up to 45,000 at level 9. Level 10 is
		// MAX, so index 9 is never charged.
		tab2_priceList4 = new int[10];
		for (int i = 0; i < 10; i++) {
			tab2_priceList4 [i] = 5000 + (i * 5000);
		}

		// The multiplier shown is 100 + 20(level−1), so x100 at level 1 and x280 at level 10.
		if (tab2_intNowLv4 >= 10) {
			tab2_price_tab1_text4.text = "MAX";
			Txt_nowEffect [11].text = "현재: 공격력 x" + (100 + ((tab2_intNowLv4 - 1) * 20)) + "배";
			Txt_nextEffect [11].text = "MAX";
		} else {
			tab2_price_tab1_text4.text = string.Format ("{0:#,###}", tab2_priceList4 [tab2_intNowLv4 - 1]);
			Txt_nowEffect [11].text = "현재: 공격력 x" + (100 + ((tab2_intNowLv4 - 1) * 20)) + "배";
			Txt_nextEffect [11].text = "다음: 공격력 x" + (100 + (tab2_intNowLv4 * 20)) + "배";
		}
		Txt_nowLV [11].text = "(현재 레벨 : " + tab2_intNowLv4 + ")";





		// Set only after every static table exists, so code reaching the class through gutab1
		// finds the price lists filled.
		gutab1 = this;



		//구매 버튼 클릭
		bt_window1_buy_tab1_item1.GetComponent<Button>().onClick.AddListener(delegate {
			itemBuy(1);
		});
		bt_window1_buy_tab1_item2.GetComponent<Button>().onClick.AddListener(delegate {
			itemBuy(2);
		});
		bt_window1_buy_tab1_item3.GetComponent<Button>().onClick.AddListener(delegate {
			itemBuy(3);
		});
		bt_window1_buy_tab1_item4.GetComponent<Button>().onClick.AddListener(delegate {
			itemBuy(4);
		});
		bt_window1_buy_tab1_item5.GetComponent<Button>().onClick.AddListener(delegate {
			itemBuy(5);
		});
		bt_window1_buy_tab1_item6.GetComponent<Button>().onClick.AddListener(delegate {
			itemBuy(6);
		});
		bt_window1_buy_tab1_item7.GetComponent<Button>().onClick.AddListener(delegate {
			itemBuy(7);
		});
		bt_window1_buy_tab1_item8.GetComponent<Button>().onClick.AddListener(delegate {
			itemBuy(8);
		});


		// Tab-2 buy buttons pass items 1–4 to itemBuy_tab2.
		bt_window1_buy_tab2_item1.GetComponent<Button>().onClick.AddListener(delegate {
			itemBuy_tab2(1);
		});
		bt_window1_buy_tab2_item2.GetComponent<Button>().onClick.AddListener(delegate {
			itemBuy_tab2(2);
		});
		bt_window1_buy_tab2_item3.GetComponent<Button>().onClick.AddListener(delegate {
			itemBuy_tab2(3);
		});
		bt_window1_buy_tab2_item4.GetComponent<Button>().onClick.AddListener(delegate {
			itemBuy_tab2(4);
		});





		//아이콘 클릭 시 설명 메시지
		bt_window1_icon_tab1_item1.GetComponent<Button> ().onClick.AddListener (delegate {
			tab1_sub1_icons_Click (1);
		});

		bt_window1_icon_tab1_item2.GetComponent<Button>().onClick.AddListener(delegate {
			tab1_sub1_icons_Click (2);
		});

		bt_window1_icon_tab1_item3.GetComponent<Button>().onClick.AddListener(delegate {
			tab1_sub1_icons_Click (3);
		});
		bt_window1_icon_tab1_item4.GetComponent<Button>().onClick.AddListener(delegate {
			tab1_sub1_icons_Click (4);
		});
		bt_window1_icon_tab1_item5.GetComponent<Button>().onClick.AddListener(delegate {
			tab1_sub1_icons_Click (5);
		});
		bt_window1_icon_tab1_item6.GetComponent<Button>().onClick.AddListener(delegate {
			tab1_sub1_icons_Click (6);
		});
		bt_window1_icon_tab1_item7.GetComponent<Button>().onClick.AddListener(delegate {
			tab1_sub1_icons_Click (7);
		});
		bt_window1_icon_tab1_item8.GetComponent<Button>().onClick.AddListener(delegate {
			tab1_sub1_icons_Click (8);
		});


		bt_window1_icon_tab2_item1.GetComponent<Button>().onClick.AddListener(delegate {
			tab2_sub1_icons_Click (1);
		});

		bt_window1_icon_tab2_item2.GetComponent<Button>().onClick.AddListener(delegate {
			tab2_sub1_icons_Click (2);
		});

		bt_window1_icon_tab2_item3.GetComponent<Button>().onClick.AddListener(delegate {
			tab2_sub1_icons_Click (3);
		});
		bt_window1_icon_tab2_item4.GetComponent<Button>().onClick.AddListener(delegate {
			tab2_sub1_icons_Click (4);
		});



		//alert ok Click
		alertMessage_okBt.GetComponent<Button>().onClick.AddListener(alertOkBtClicked);


		//alert2 ok,cancle Click
		alertMessage_okBt2.GetComponent<Button>().onClick.AddListener(alertOkBt2Clicked);
		// Cancel closes the shortage popup without reading nowLeck.
		alertMessage_cancleBt2.GetComponent<Button>().onClick.AddListener(alertCancleBt2Clicked);

	}







	/// <summary>
	/// 툴팁 보여주기
	/// </summary>
	/// <param name="num">Number.</param>
	public void tab1_sub1_icons_Click(int num)
	{

		// The click sound plays for any num, even one with no case. Numbers 1–8 set the shared
		// alertWindow_isOpened flag, fill the text and show the info popup, which alertOkBtClicked
		// later hides.
		SoundManager.Instance.PlaySound ("effect_sound_button");

		switch ( num )
		{
		case 1:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 효과: 궁수 패시브 레벨업.\n\n▶ 적용모드: 전체";
			alertMessage_window.SetActive (true);
			break;
		case 2:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 효과: 화살 패시브 레벨업.\n\n▶ 적용모드: 전체";
			alertMessage_window.SetActive (true);
			break;
		case 3:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 효과: 크리티컬 확률증가.\n\n▶ 적용모드: 일반/노가다모드";
			alertMessage_window.SetActive (true);
			break;
		case 4:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 효과: 크리티컬 데미지증가.\n\n▶ 적용모드: 일반/노가다모드";
			alertMessage_window.SetActive (true);
			break;
		case 5:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 효과: 피버타임 쿨타임 감소.\n\n▶ 적용모드: 일반/노가다모드";
			alertMessage_window.SetActive (true);
			break;
		case 6:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 효과: 피버타임 시전시간 증가.\n\n▶ 적용모드: 일반/노가다모드";
			alertMessage_window.SetActive (true);
			break;
		case 7:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 효과: 화살 자동발사.\n\n▶ 적용모드: 일반/노가다모드";
			alertMessage_window.SetActive (true);
			break;
		case 8:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 효과: 화살 등급업.\n\n▶ 적용모드: 전체";
			alertMessage_window.SetActive (true);
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Same flow as the tab-1 handler, for tab-2 items 1–4, using the same info popup.
	/// </summary>
	public void tab2_sub1_icons_Click(int num)
	{
		SoundManager.Instance.PlaySound ("effect_sound_button");
			switch ( num )
		{
		case 1:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 화살탱크 공격력 증가.\n\n▶ 적용모드: 일반/노가다모드";
			alertMessage_window.SetActive (true);
			break;
		case 2:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 화살곱터 공격력 증가.\n\n▶ 적용모드: 일반/노가다모드";
			alertMessage_window.SetActive (true);
			break;	
		case 3:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 초당골드 획득 버프효과 상승\n\n▶ 적용모드: 일반/노가다모드";
			alertMessage_window.SetActive (true);
			break;	
		case 4:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 궁수 공격력 버프효과 상승\n\n▶ 적용모드: 일반/노가다모드";
			alertMessage_window.SetActive (true);
			break;	
		default:
			break;
		}
	}


	/// <summary>
	/// Closes the info popup opened by icon clicks, the tab-1 item 8 notice and the tab-2 ownership
	/// notices, and clears the flag they set.
	/// </summary>
	public void alertOkBtClicked ()
	{
		alertMessage_window.SetActive (false);
		buttonClick.bc.alertWindow_isOpened = false;
	}


	/// <summary>
	/// 아이템 구입(탭1)
	/// </summary>
	/// <param name="i">아이템 번호</param>
	public void itemBuy (int i)
	{
		// Every purchasable case runs in the same order: check the cap, check the balance, play a
		// sound, deduct and save the currency, raise the level, rewrite the labels, then save the
		// level and push it to the objects that use it. A failed balance check sets nowLeck and
		// opens the shortage popup; hitting the cap only logs and plays the alert sound.
		switch ( i )
		{
		case 1:
			// Cap is 12, so purchases are possible from levels 1–11.
			if(intNowLv1 < 12) {
				// Affordability is read from the saved LongMoney string, parsed with long.Parse,
				// which throws if the text is not an integer. The deduction is applied to
				// GameSystem.gs.money, whose new value is then saved back as that string.
				if(long.Parse(ObscuredPrefs.GetString ("LongMoney")) >= priceList1 [intNowLv1]) { 
					SoundManager.Instance.PlaySound ("effect_sound_button");
					GameSystem.gs.money -= priceList1 [intNowLv1];
					ObscuredPrefs.SetString ("LongMoney", GameSystem.gs.money + string.Empty);
					ObscuredPrefs.Save ();

					// The increment happens after the currency is saved, so the price charged was
					// the one for the old level.
					intNowLv1 += 1;

					//완료미션 처리
					GameSystem.gs.mission_cnt_now8 += 1;


					// Reaching 12 shows MAX. Otherwise the price for the new level and the effect
					// switch refresh the labels.
					if (intNowLv1 == 12) {
						price_tab1_text1.text = "MAX";
						Txt_nowEffect [0].text = "현재: 공격력 +120%";
						Txt_nextEffect [0].text = "다음: MAX";
					} else {
						price_tab1_text1.text = string.Format ("{0:#,###}", priceList1 [intNowLv1]);

						switch (intNowLv1) {
						case 1:
							Txt_nowEffect [0].text = "현재: 공격력 +10%";
							Txt_nextEffect [0].text = "다음: 공격력 +20%";
							break;
						case 2:
							Txt_nowEffect [0].text = "현재: 공격력 +20%";
							Txt_nextEffect [0].text = "다음: 공격력 +30%";
							break;
						case 3:
							Txt_nowEffect [0].text = "현재: 공격력 +30%";
							Txt_nextEffect [0].text = "다음: 공격력 +40%";
							break;
						case 4:
							Txt_nowEffect [0].text = "현재: 공격력 +40%";
							Txt_nextEffect [0].text = "다음: 공격력 +50%";
							break;
						case 5:
							Txt_nowEffect [0].text = "현재: 공격력 +50%";
							Txt_nextEffect [0].text = "다음: 공격력 +60%";
							break;
						case 6:
							Txt_nowEffect [0].text = "현재: 공격력 +60%";
							Txt_nextEffect [0].text = "다음: 공격력 +70%";
							break;
						case 7:
							Txt_nowEffect [0].text = "현재: 공격력 +70%";
							Txt_nextEffect [0].text = "다음: 공격력 +80%";
							break;
						case 8:
							Txt_nowEffect [0].text = "현재: 공격력 +80%";
							Txt_nextEffect [0].text = "다음: 공격력 +90%";
							break;
						case 9:
							Txt_nowEffect [0].text = "현재: 공격력 +90%";
							Txt_nextEffect [0].text = "다음: 공격력 +100%";
							break;
						case 10:
							Txt_nowEffect [0].text = "현재: 공격력 +100%";
							Txt_nextEffect [0].text = "다음: 공격력 +110%";
							break;
						case 11:
							Txt_nowEffect [0].text = "현재: 공격력 +110%";
							Txt_nextEffect [0].text = "다음: 공격력 +120%";
							break;
						}
					}

					Txt_nowLV [0].text = "(현재 레벨 : " + intNowLv1 + ")";




					// Besides its own key, the level is saved as archerPassive_Lv and as
					// archerPassive_equip (level − 1, zero-based). After Save, archerPassive_equip
					// is read back into allow.aw.int_manLv_index.
					ObscuredPrefs.SetInt ("intNowLv1", intNowLv1);
					ObscuredPrefs.SetInt ("archerPassive_Lv", intNowLv1);
					ObscuredPrefs.SetInt ("archerPassive_equip", intNowLv1 - 1);
					ObscuredPrefs.Save ();
					allow.aw.int_manLv_index = ObscuredPrefs.GetInt ("archerPassive_equip");



					// The collection refresh runs in a try whose exceptions are dropped, so a
					// failure there cannot block a purchase that is already saved.
					try {
						GameCollectionTab1.gc1.initColloctData (); //initColloctData
					} catch (System.Exception) {
					}


				} else {
					SoundManager.Instance.PlaySound ("effect_sound_alert");

					// Gold shortfall: the OK handler of the shortage popup will open the gold tab.
					nowLeck = 1;
					buttonClick.bc.alertWindow_isOpened = true;
					alertMessage_message2.text = "골드가 부족합니다. \n상점에서 보석으로 구매 하실 수 있습니다.\n\n상점으로 이동하시겠습니까?";
					alertMessage_window2.SetActive (true);
				}

			} else {
				UnityEngine.Debug.Log ("궁수패시브는 최고 레벨입니다."); 
				SoundManager.Instance.PlaySound ("effect_sound_alert");
			}


			break;
		case 2:
			// Cap is 96, so levels 1–95 can be bought.
			if(intNowLv2 < 96) {
				if(long.Parse(ObscuredPrefs.GetString ("LongMoney")) >= priceList2 [intNowLv2]) { 
					SoundManager.Instance.PlaySound ("effect_sound_button");
					GameSystem.gs.money -= priceList2 [intNowLv2];
					ObscuredPrefs.SetString ("LongMoney", GameSystem.gs.money + string.Empty);
					ObscuredPrefs.Save ();
					intNowLv2++;


					// Each arrow-grade purchase also adds one to mission_cnt_now7.
					GameSystem.gs.mission_cnt_now7 += 1;


					if (intNowLv2 > 95) {
						price_tab1_text2.text = "MAX";
						Txt_nowEffect [1].text = "현재: 공격력 +" + intNowLv2 * 6;
						Txt_nextEffect [1].text = "다음: MAX";
					} else {
						price_tab1_text2.text = string.Format ("{0:#,###}", priceList2 [intNowLv2]);

						Txt_nowEffect [1].text = "현재: 공격력 +" + intNowLv2 * 6;
						Txt_nextEffect [1].text = "다음: 공격력 +" + ((intNowLv2 * 6) + 6);
					}

					Txt_nowLV [1].text = "(현재 레벨 : " + intNowLv2 + ")";



					ObscuredPrefs.SetInt ("intNowLv2", intNowLv2);
					ObscuredPrefs.SetInt ("allow_Lv", intNowLv2);
					// allow_equip is level − 1 and indexes allow.aw.spr_allow, so that sprite
					// array needs an entry for every index the level can produce, up to 95.
					ObscuredPrefs.SetInt ("allow_equip", intNowLv2 - 1);
					ObscuredPrefs.Save ();
					allow.aw.int_allowLv_index = ObscuredPrefs.GetInt ("allow_equip");
					allow.aw.imageAllow.GetComponent<SpriteRenderer> ().sprite = allow.aw.spr_allow [allow.aw.int_allowLv_index];


					// Unlike case 1, this catch logs the exception message.
					try {
						GameCollectionTab1.gc1.initColloctData (); //initColloctData
					} catch (System.Exception e) {
						Debug.Log ("GameCollectionTab1.gc1.initColloctData () ----> "+ e.Message);
					}
				} else {
					nowLeck = 1;
					SoundManager.Instance.PlaySound ("effect_sound_alert");
					buttonClick.bc.alertWindow_isOpened = true;
					alertMessage_message2.text = "골드가 부족합니다. \n상점에서 보석으로 구매 하실 수 있습니다.\n\n상점으로 이동하시겠습니까?";
					alertMessage_window2.SetActive (true);
				}

			} else {
				UnityEngine.Debug.Log ("화살등급은 최고 레벨입니다."); 
				SoundManager.Instance.PlaySound ("effect_sound_alert");
			}
			break;
		case 3:

			// Cap is 100. critical_prob stores the level itself as the percentage.
			if(intNowLv3 < 100) {
				if(long.Parse(ObscuredPrefs.GetString ("LongMoney")) >= priceList3 [intNowLv3]) { 
					SoundManager.Instance.PlaySound ("effect_sound_button");
					GameSystem.gs.money -= priceList3 [intNowLv3];
					ObscuredPrefs.SetString ("LongMoney", GameSystem.gs.money + string.Empty);
					ObscuredPrefs.Save ();
					intNowLv3++;
					if (intNowLv3 > 99) {
						price_tab1_text3.text = "MAX";
						Txt_nowEffect [2].text = "현재: 확률 +" + intNowLv3 + "%";
						Txt_nextEffect [2].text = "다음: MAX";
					} else {
						price_tab1_text3.text = string.Format ("{0:#,###}", priceList3 [intNowLv3]);
						Txt_nowEffect [2].text = "현재: 확률 +" + intNowLv3 + "%";
						Txt_nextEffect [2].text = "다음: 확률 +" + (intNowLv3 + 1) + "%";
					}
					Txt_nowLV [2].text = "(현재 레벨 : " + intNowLv3 + ")";
					ObscuredPrefs.SetInt ("intNowLv3", intNowLv3);
					ObscuredPrefs.SetInt ("critical_prob", intNowLv3);
					ObscuredPrefs.Save ();
				} else {
					nowLeck = 1;
					SoundManager.Instance.PlaySound ("effect_sound_alert");
					buttonClick.bc.alertWindow_isOpened = true;
					alertMessage_message2.text = "골드가 부족합니다. \n상점에서 보석으로 구매 하실 수 있습니다.\n\n상점으로 이동하시겠습니까?";
					alertMessage_window2.SetActive (true);
				}

			} else {
				UnityEngine.Debug.Log ("크리티컬 확률은 최고 레벨입니다."); 
				SoundManager.Instance.PlaySound ("effect_sound_alert");
			}

			break;
		case 4:
			// Cap is 600. critical_damage is saved as level + 99, the same figure the label shows.
			if(intNowLv4 < 600) {
				if(long.Parse(ObscuredPrefs.GetString ("LongMoney")) >= priceList4 [intNowLv4]) { 
					SoundManager.Instance.PlaySound ("effect_sound_button");
					GameSystem.gs.money -= priceList4 [intNowLv4];
					ObscuredPrefs.SetString ("LongMoney", GameSystem.gs.money + string.Empty);
					ObscuredPrefs.Save ();
					intNowLv4++;

					if (intNowLv4 > 599) {
						price_tab1_text4.text = "MAX";
						Txt_nowEffect [3].text = "현재: 공격력 +" + ((intNowLv4 + 99) + "%");
						Txt_nextEffect [3].text = "다음: MAX";
					} else {
						price_tab1_text4.text = string.Format ("{0:#,###}", priceList4 [intNowLv4]);
						Txt_nowEffect [3].text = "현재: 공격력 +" + ((intNowLv4 + 99) + "%");
						Txt_nextEffect [3].text = "다음: 공격력 +" + ((intNowLv4 + 100) + "%");
					}
					Txt_nowLV [3].text = "(현재 레벨 : " + intNowLv4 + ")";
					ObscuredPrefs.SetInt ("intNowLv4", intNowLv4);
					ObscuredPrefs.SetInt ("critical_damage", intNowLv4 + 99);
					ObscuredPrefs.Save ();
				} else {
					nowLeck = 1;
					SoundManager.Instance.PlaySound ("effect_sound_alert");
					buttonClick.bc.alertWindow_isOpened = true;
					alertMessage_message2.text = "골드가 부족합니다. \n상점에서 보석으로 구매 하실 수 있습니다.\n\n상점으로 이동하시겠습니까?";
					alertMessage_window2.SetActive (true);
				}

			} else {
				UnityEngine.Debug.Log ("크리티컬 확률은 최고 레벨입니다."); 
				SoundManager.Instance.PlaySound ("effect_sound_alert");
			}
			break;
		case 5:
			// Items 5–7 are paid in gems. Affordability comes from the saved diamond int, and the
			// deduction is applied to GameSystem.gs.diamond, which is then saved back.
			if(intNowLv5 < 51) {
				if(ObscuredPrefs.GetInt("diamond") >= priceList5 [intNowLv5]) { 
					SoundManager.Instance.PlaySound ("effect_sound_button");

					// Logs the gem balance before the deduction, for comparison with the log after
					// it.
					Debug.Log ("구매전 다이아: " + GameSystem.gs.diamond); 


					GameSystem.gs.diamond -= priceList5 [intNowLv5];
					ObscuredPrefs.SetInt ("diamond", GameSystem.gs.diamond);
					ObscuredPrefs.Save ();


					Debug.Log ("구매후 다이아: " + GameSystem.gs.diamond); 


					intNowLv5++;


					if (intNowLv5 > 50) {
						price_tab1_text5.text = "MAX";
						Txt_nowEffect [4].text = "현재: 대기시간 50초";
						Txt_nextEffect [4].text = "다음: MAX";
					} else {
						price_tab1_text5.text = string.Format ("{0:#,###}", priceList5 [intNowLv5]); 
						Txt_nowEffect [4].text = "현재: 대기시간 " + (101 - intNowLv5) + "초";
						Txt_nextEffect [4].text = "다음: 대기시간 " + (101 - intNowLv5 - 1) + "초";
					}
					Txt_nowLV [4].text = "(현재 레벨 : " + intNowLv5 + ")";
					ObscuredPrefs.SetInt ("intNowLv5", intNowLv5);
					// fivertime holds the new cooldown in seconds as a float; after a purchase at
					// level 50 it is 50.
					ObscuredPrefs.SetFloat ("fivertime", (101 - intNowLv5)); //fivertime
					ObscuredPrefs.Save ();

					Debug.Log ("피버타임: " + ObscuredPrefs.GetFloat ("fivertime"));




					// The running controller takes its value from the saved pref rather than from
					// the local level.
					FiverTime_controler.fiver.fiverTime = ObscuredPrefs.GetFloat ("fivertime");


				} else {
					// Gem shortfall: OK on the shortage popup will open the gem tab.
					nowLeck = 2;
					SoundManager.Instance.PlaySound ("effect_sound_alert");
					buttonClick.bc.alertWindow_isOpened = true;
					alertMessage_message2.text = "보석이 부족합니다. \n상점에서 보석을 구매 하실 수 있습니다.\n\n상점으로 이동하시겠습니까?";
					alertMessage_window2.SetActive (true);
				}

			} else {
				UnityEngine.Debug.Log ("이미 최고 대기시간 레벨입니다."); 
				SoundManager.Instance.PlaySound ("effect_sound_alert");
			}
			break;
		case 6:
			// Cap is 20, so levels 1–19 can be bought.
			if(intNowLv6 < 20) {
				if(ObscuredPrefs.GetInt("diamond") >= priceList6 [intNowLv6]) { 
					SoundManager.Instance.PlaySound ("effect_sound_button");

					Debug.Log ("구매전 다이아: " + GameSystem.gs.diamond); 


					GameSystem.gs.diamond -= priceList6 [intNowLv6];
					ObscuredPrefs.SetInt ("diamond", GameSystem.gs.diamond);
					ObscuredPrefs.Save ();


					Debug.Log ("구매후 다이아: " + GameSystem.gs.diamond); 

					intNowLv6++;

					if (intNowLv6 > 19) {
						price_tab1_text6.text = "MAX";
						Txt_nowEffect [5].text = "현재: 시전시간 34초";
						Txt_nextEffect [5].text = "다음: MAX";
					} else {
						price_tab1_text6.text = string.Format ("{0:#,###}", priceList6 [intNowLv6]);
						Txt_nowEffect [5].text = "현재: 시전시간 " + (14 + intNowLv6) + "초";
						Txt_nextEffect [5].text = "다음: 시전시간 " + (14 + intNowLv6 + 1) + "초";
					}
					Txt_nowLV [5].text = "(현재 레벨 : " + intNowLv6 + ")";
					ObscuredPrefs.SetInt ("intNowLv6", intNowLv6);
					// fiverCastTime is 14 + the new level, for example 16 after buying at level 1.
					ObscuredPrefs.SetInt ("fiverCastTime", (14 + intNowLv6));
					ObscuredPrefs.Save ();
					Debug.Log ("피버 시전타임: " + ObscuredPrefs.GetInt ("fiverCastTime"));



					// Pushes the new cast time to the controller by reading back the saved int.
					FiverTime_controler.fiver.fiverCastTime = ObscuredPrefs.GetInt ("fiverCastTime");
				} else {
					nowLeck = 2;
					SoundManager.Instance.PlaySound ("effect_sound_alert");
					buttonClick.bc.alertWindow_isOpened = true;
					alertMessage_message2.text = "보석이 부족합니다. \n상점에서 보석을 구매 하실 수 있습니다.\n\n상점으로 이동하시겠습니까?";
					alertMessage_window2.SetActive (true);
				}

			} else {
				UnityEngine.Debug.Log ("이미 최고 시전시간 레벨입니다."); 
				SoundManager.Instance.PlaySound ("effect_sound_alert");
			}







			break;
		case 7:

			// Cap is 41, so levels 1–40 can be bought.
			if(intNowLv7 < 41) {
				if(ObscuredPrefs.GetInt("diamond") >= priceList7 [intNowLv7]) { 
					SoundManager.Instance.PlaySound ("effect_sound_button");

					Debug.Log ("구매전 다이아: " + GameSystem.gs.diamond); 


					GameSystem.gs.diamond -= priceList7 [intNowLv7];
					ObscuredPrefs.SetInt ("diamond", GameSystem.gs.diamond);
					ObscuredPrefs.Save ();


				


					Debug.Log ("구매후 다이아: " + GameSystem.gs.diamond); 



					intNowLv7++;


					if (intNowLv7 > 40) {
						price_tab1_text7.text = "MAX";
						Txt_nowEffect [6].text = "현재: 발사주기 1초";
						Txt_nextEffect [6].text = "다음: MAX";
					} else {
						price_tab1_text7.text = string.Format ("{0:#,###}", priceList7 [intNowLv7]);
						//소수점 2자리까지 짜르기
						Txt_nowEffect [6].text = "현재: 발사주기 " + (System.Math.Round (5.1f - (intNowLv7 / 10f), 2)) + "초";
						Txt_nextEffect [6].text = "다음: 발사주기 " + System.Math.Round ((5.1f - (intNowLv7 / 10f)) - 0.1f, 2) + "초";
					}
					Txt_nowLV [6].text = "(현재 레벨 : " + intNowLv7 + ")";
					ObscuredPrefs.SetInt ("intNowLv7", intNowLv7);
					// Saves the new interval as a float, for example 4.9 after buying at level 1.
					// The next line reads it back into allow.aw.autoAllow_time.
					ObscuredPrefs.SetFloat ("autoAllow_time", (5.1f - (intNowLv7 / 10f)));
					ObscuredPrefs.Save ();
					Debug.Log ("자동 화살발사: " + ObscuredPrefs.GetFloat ("autoAllow_time"));




					Debug.Log ("intNowLv7" + intNowLv7);



					allow.aw.autoAllow_time = ObscuredPrefs.GetFloat ("autoAllow_time");


				} else {
					nowLeck = 2;
					SoundManager.Instance.PlaySound ("effect_sound_alert");
					buttonClick.bc.alertWindow_isOpened = true;
					alertMessage_message2.text = "보석이 부족합니다. \n상점에서 보석을 구매 하실 수 있습니다.\n\n상점으로 이동하시겠습니까?";
					alertMessage_window2.SetActive (true);
				}

			} else {
				UnityEngine.Debug.Log ("이미 자동화살 최고 레벨입니다."); 
				SoundManager.Instance.PlaySound ("effect_sound_alert");
			}


			break;
		// Item 8 buys nothing. It plays the alert sound and shows the info popup with a notice,
		// leaving currency and nowLeck untouched.
		case 8:
			SoundManager.Instance.PlaySound ("effect_sound_alert");
			buttonClick.bc.alertWindow_isOpened = true;
			UnityEngine.Debug.Log ("스킬8은 준비중.");
			alertMessage_message.text = "업데이트 예정입니다.";
			alertMessage_window.SetActive (true);
			break;
		default:
			break;
		}
	}







	/// <summary>
	/// 아이템 구입(탭2)
	/// </summary>
	/// <param name="i">아이템 번호</param>
	public void itemBuy_tab2 (int i)
	{
		// Each tab-2 item first requires its ownership key (isBuyed_tank, isBuyed_fly,
		// isBuyed_girl1 or isBuyed_girl2) to exist; only the key's presence is checked, not its
		// value. When the key is absent, the info popup appears instead of the shortage popup. All
		// four items are paid in gems.
		switch ( i )
		{
		case 1:

			if (ObscuredPrefs.HasKey ("isBuyed_tank")) {
				// Cap is 1001, so levels 1–1000 can be bought at tab2_priceList1[level].
				if(tab2_intNowLv1 < 1001) {
					if(ObscuredPrefs.GetInt("diamond") >= tab2_priceList1 [tab2_intNowLv1]) { 
						SoundManager.Instance.PlaySound ("effect_sound_button");

						Debug.Log ("구매전 다이아: " + GameSystem.gs.diamond); 


						GameSystem.gs.diamond -= tab2_priceList1 [tab2_intNowLv1];
						ObscuredPrefs.SetInt ("diamond", GameSystem.gs.diamond);
						ObscuredPrefs.Save ();


						Debug.Log ("구매후 다이아: " + GameSystem.gs.diamond); 

						tab2_intNowLv1++;

						// Passing 1000 switches the label to MAX. The bonus text keeps the level ×
						// 500 rule.
						if (tab2_intNowLv1 > 1000) {
							tab2_price_tab1_text1.text = "MAX";
							Txt_nowEffect [8].text = "현재: 공격력 +" + tab2_intNowLv1 * 500;
							Txt_nextEffect [8].text = "다음: MAX";
						} else {
							tab2_price_tab1_text1.text = string.Format ("{0:#,###}", tab2_priceList1 [tab2_intNowLv1]);
							Txt_nowEffect [8].text = "현재: 공격력 +" + tab2_intNowLv1 * 500;
							Txt_nextEffect [8].text = "다음: 공격력 +" + ((tab2_intNowLv1 + 1) * 500);
						}
						Txt_nowLV [8].text = "(현재 레벨 : " + tab2_intNowLv1 + ")";
						ObscuredPrefs.SetInt ("tab2_intNowLv1", tab2_intNowLv1);
						// tank_Lv repeats the level under a second key.
						ObscuredPrefs.SetInt ("tank_Lv", tab2_intNowLv1);
						ObscuredPrefs.Save ();


					} else {
						nowLeck = 2;
						SoundManager.Instance.PlaySound ("effect_sound_alert");
						buttonClick.bc.alertWindow_isOpened = true;
						alertMessage_message2.text = "보석이 부족합니다. \n상점에서 보석을 구매 하실 수 있습니다.\n\n상점으로 이동하시겠습니까?";
						alertMessage_window2.SetActive (true);
					}

				} else {
					UnityEngine.Debug.Log ("탱크레벨 max");
					SoundManager.Instance.PlaySound ("effect_sound_alert");
				}
			} else {
				SoundManager.Instance.PlaySound ("effect_sound_alert");
				buttonClick.bc.alertWindow_isOpened = true;
				alertMessage_message.text = "화살탱크를 상점에서\n\n구매하셔야 합니다.";
				alertMessage_window.SetActive (true);
			}


			break;
		case 2:




			// Requires the isBuyed_fly key before any level check.
			if (ObscuredPrefs.HasKey ("isBuyed_fly")) {
				if (ObscuredPrefs.HasKey ("isBuyed_fly")) {
					// Cap is 1001, with the same price curve as the tank.
					if(tab2_intNowLv2 < 1001) {
						if(ObscuredPrefs.GetInt("diamond") >= tab2_priceList2 [tab2_intNowLv2]) { 
							SoundManager.Instance.PlaySound ("effect_sound_button");

							Debug.Log ("구매전 다이아: " + GameSystem.gs.diamond); 


							GameSystem.gs.diamond -= tab2_priceList2 [tab2_intNowLv2];
							ObscuredPrefs.SetInt ("diamond", GameSystem.gs.diamond);
							ObscuredPrefs.Save ();


							Debug.Log ("구매후 다이아: " + GameSystem.gs.diamond); 

							tab2_intNowLv2++;

							if (tab2_intNowLv2 > 1000) {
								tab2_price_tab1_text2.text = "MAX";
								Txt_nowEffect [9].text = "현재: 공격력 +" + tab2_intNowLv2 * 1000;
								Txt_nextEffect [9].text = "다음: MAX";
							} else {
								tab2_price_tab1_text2.text = string.Format ("{0:#,###}", tab2_priceList2 [tab2_intNowLv2]);
								Txt_nowEffect [9].text = "현재: 공격력 +" + tab2_intNowLv2 * 1000;
								Txt_nextEffect [9].text = "다음: 공격력 +" + ((tab2_intNowLv2 + 1) * 1000);
							}
							Txt_nowLV [9].text = "(현재 레벨 : " + tab2_intNowLv2 + ")";
							ObscuredPrefs.SetInt ("tab2_intNowLv2", tab2_intNowLv2);
							// fly_Lv repeats the level under a second key.
							ObscuredPrefs.SetInt ("fly_Lv", tab2_intNowLv2);
							ObscuredPrefs.Save ();





						} else {
							nowLeck = 2;
							SoundManager.Instance.PlaySound ("effect_sound_alert");
							buttonClick.bc.alertWindow_isOpened = true;
							alertMessage_message2.text = "보석이 부족합니다. \n상점에서 보석을 구매 하실 수 있습니다.\n\n상점으로 이동하시겠습니까?";
							alertMessage_window2.SetActive (true);
						}

					} else {
						UnityEngine.Debug.Log ("헬리곱터레벨 max");
						SoundManager.Instance.PlaySound ("effect_sound_alert");
					}
				} else {
					SoundManager.Instance.PlaySound ("effect_sound_alert");
					buttonClick.bc.alertWindow_isOpened = true;
					alertMessage_message.text = "화살곱터를 상점에서\n\n구매하셔야 합니다.";
					alertMessage_window.SetActive (true);
				}
			} else {
				SoundManager.Instance.PlaySound ("effect_sound_alert");
				buttonClick.bc.alertWindow_isOpened = true;
				alertMessage_message.text = "화살곱터를 상점에서\n\n구매하셔야 합니다.";
				alertMessage_window.SetActive (true);
				break;
			}
			break;
		case 3:

			if (ObscuredPrefs.HasKey ("isBuyed_girl1")) {
				// Item 3 costs a flat 1000 gems at every level, with a cap of 1000. Only
				// tab2_intNowLv3 is saved.
				if(tab2_intNowLv3 < 1000) {
					// Only the saved diamond count is compared, against the literal 1000 rather
					// than a table entry.
					if(ObscuredPrefs.GetInt("diamond") >= 1000) { 
						SoundManager.Instance.PlaySound ("effect_sound_button");

						Debug.Log ("구매전 다이아: " + GameSystem.gs.diamond); 


						GameSystem.gs.diamond -= 1000;
						ObscuredPrefs.SetInt ("diamond", GameSystem.gs.diamond);
						ObscuredPrefs.Save ();


						Debug.Log ("구매후 다이아: " + GameSystem.gs.diamond); 

						tab2_intNowLv3++;

						if (tab2_intNowLv3 >= 1000) {
							tab2_price_tab1_text3.text = "MAX";
							Txt_nowEffect [10].text = "현재: 초당골드(" + string.Format ("{0:#,###}", tab2_effectList3 [tab2_intNowLv3 - 1] / 10000) + "만)";
							Txt_nextEffect [10].text = "MAX";
						} else {
							tab2_price_tab1_text3.text = "1000";
							Txt_nowEffect [10].text = "현재: 초당골드(" + string.Format ("{0:#,###}", tab2_effectList3 [tab2_intNowLv3 - 1] / 10000) + "만)";
							// Below 1000, the next index tab2_intNowLv3 is at most 999, which
							// stays inside the 1000-entry table.
							Txt_nextEffect [10].text = "다음: 초당골드(" + string.Format ("{0:#,###}", tab2_effectList3 [tab2_intNowLv3] / 10000) + "만)";
						}
						Txt_nowLV [10].text = "(현재 레벨 : " + tab2_intNowLv3 + ")";
						// No separate effect key is written for this item.
						ObscuredPrefs.SetInt ("tab2_intNowLv3", tab2_intNowLv3);

						ObscuredPrefs.Save ();




					} else {
						nowLeck = 2;
						SoundManager.Instance.PlaySound ("effect_sound_alert");
						buttonClick.bc.alertWindow_isOpened = true;
						alertMessage_message2.text = "보석이 부족합니다. \n상점에서 보석을 구매 하실 수 있습니다.\n\n상점으로 이동하시겠습니까?";
						alertMessage_window2.SetActive (true);
					}

				} else {
					UnityEngine.Debug.Log ("여친LV max");
					SoundManager.Instance.PlaySound ("effect_sound_alert");
				}
			} else {
				SoundManager.Instance.PlaySound ("effect_sound_alert");
				buttonClick.bc.alertWindow_isOpened = true;
				alertMessage_message.text = "궁수여친1을 상점에서\n\n구매하셔야 합니다.";
				alertMessage_window.SetActive (true);
			}

			break;
		case 4:

			if (ObscuredPrefs.HasKey ("isBuyed_girl2")) { 
				// Cap is 10. The price index is level − 1, so buying at level 1 costs
				// tab2_priceList4[0] = 5,000 gems.
				if(tab2_intNowLv4 < 10) {
					if(ObscuredPrefs.GetInt("diamond") >= tab2_priceList4 [tab2_intNowLv4 - 1]) { 
						SoundManager.Instance.PlaySound ("effect_sound_button");

						Debug.Log ("구매전 다이아: " + GameSystem.gs.diamond); 


						GameSystem.gs.diamond -= tab2_priceList4 [tab2_intNowLv4 - 1];
						ObscuredPrefs.SetInt ("diamond", GameSystem.gs.diamond);
						ObscuredPrefs.Save ();


						Debug.Log ("구매후 다이아: " + GameSystem.gs.diamond); 

						tab2_intNowLv4++;

						if (tab2_intNowLv4 >= 10) {
							tab2_price_tab1_text4.text = "MAX";
							Txt_nowEffect [11].text = "현재: 공격력 x" + (100 + ((tab2_intNowLv4 - 1) * 20)) + "배";
							Txt_nextEffect [11].text = "MAX";
						} else {
							// After the increment, the label shows the price for the new level;
							// reaching level 2 shows 10,000.
							tab2_price_tab1_text4.text = string.Format ("{0:#,###}", tab2_priceList4 [tab2_intNowLv4 - 1]);
							Txt_nowEffect [11].text = "현재: 공격력 x" + (100 + ((tab2_intNowLv4 - 1) * 20)) + "배";
							Txt_nextEffect [11].text = "다음: 공격력 x" + (100 + (tab2_intNowLv4 * 20)) + "배";
						}
						Txt_nowLV [11].text = "(현재 레벨 : " + tab2_intNowLv4 + ")";
						// Only the level key is saved for this item.
						ObscuredPrefs.SetInt ("tab2_intNowLv4", tab2_intNowLv4);

						ObscuredPrefs.Save ();




					} else {
						nowLeck = 2;
						SoundManager.Instance.PlaySound ("effect_sound_alert");
						buttonClick.bc.alertWindow_isOpened = true;
						alertMessage_message2.text = "보석이 부족합니다. \n상점에서 보석을 구매 하실 수 있습니다.\n\n상점으로 이동하시겠습니까?";
						alertMessage_window2.SetActive (true);
					}

				} else {
					UnityEngine.Debug.Log ("여친LV max");
					SoundManager.Instance.PlaySound ("effect_sound_alert");
				}
			} else {
				SoundManager.Instance.PlaySound ("effect_sound_alert");
				buttonClick.bc.alertWindow_isOpened = true;
				alertMessage_message.text = "궁수여친2를 상점에서\n\n구매하셔야 합니다.";
				alertMessage_window.SetActive (true);
			}

			break;
		default:
			break;
		}
	}

	// Update is called once per frame
	void Update ()
	{

	}


	/// <summary>
	/// Closes the shortage popup and opens the shop window held by GameUpgradeTab3.gut3.
	/// </summary>
	public void alertOkBt2Clicked ()
	{	
		Debug.Log ("nowLeck: " + nowLeck);
		SoundManager.Instance.PlaySound ("effect_sound_button");
		alertMessage_window2.SetActive (false);
		buttonClick.bc.alertWindow_isOpened = false;
		GameUpgradeTab3.gut3.ShopWindow.SetActive (true);

		// Picks the shop tab from nowLeck. A value of -1 or any number outside 1–4 leaves the shop
		// on whatever tab it already shows.
		if (nowLeck == 1) {
			moveToShopControler.moveShopCon.setMoneyMoveTab ();
		} else if (nowLeck == 2) {
			moveToShopControler.moveShopCon.setDiaMoveTab ();
		} else if (nowLeck == 3) {
			moveToShopControler.moveShopCon.setEngenceMoveTab ();
		} else if (nowLeck == 4) {
			moveToShopControler.moveShopCon.setRevMoveTab ();
		}



	}

	/// <summary>
	/// Closes the shortage popup and clears the shared flag. The shop is not opened and nowLeck
	/// keeps its value.
	/// </summary>
	public void alertCancleBt2Clicked ()
	{
		SoundManager.Instance.PlaySound ("effect_sound_button");
		alertMessage_window2.SetActive (false);
		buttonClick.bc.alertWindow_isOpened = false;
	}
}
