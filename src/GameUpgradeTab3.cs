using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class GameUpgradeTab3 : MonoBehaviour
{
    public Button bt_window1_buy_tab3_item1;
    public Button bt_window1_buy_tab3_item2;
    public Button bt_window1_buy_tab3_item3;
    public Button bt_window1_buy_tab3_item4;
    public Button bt_window1_buy_tab3_item5;
    public Button bt_window1_buy_tab3_item6;
    public Button bt_window1_buy_tab3_item7;
    public Button bt_window1_buy_tab3_item8;
    public Text txt_window1_buy_tab3_item1;
    public Text txt_window1_buy_tab3_item2;
    public Text txt_window1_buy_tab3_item3;
    public Text txt_window1_buy_tab3_item4;
    public Text txt_window1_buy_tab3_item5;
    public Text txt_window1_buy_tab3_item6;
    public Text txt_window1_buy_tab3_item7;
    public Text txt_window1_buy_tab3_item8;
    public GameObject bt_window1_icon_tab3_item1;
    public GameObject bt_window1_icon_tab3_item2;
    public GameObject bt_window1_icon_tab3_item3;
    public GameObject bt_window1_icon_tab3_item4;
    public GameObject bt_window1_icon_tab3_item5;
    public GameObject bt_window1_icon_tab3_item6;
    public GameObject bt_window1_icon_tab3_item7;
    public GameObject bt_window1_icon_tab3_item8;


    /// <summary>
    /// Each effectLv array is indexed by level and feeds the current and next effect texts;
    /// effectLv3 is a float and has a matching string array for its display text.
    /// </summary>
    public ObscuredInt[] effectLv1; //평타 공격력 증가량 [3]
    public ObscuredInt[] effectLv2;//일격 공격력 증가량 [3]
    public ObscuredFloat[] effectLv3;// 추가 데미지 % [3]
    public ObscuredString[] strEffectLv3;// 추가 데미지 % [3]
    public ObscuredInt[] effectLv4;// 보스 추가 데미지 %[3]
    public ObscuredInt[] effectLv5;// 음식 드랍률 %[3]
    public ObscuredInt[] effectLv6;// 인벤 추가 칸수 [3]   10 20 30 칸
    public ObscuredInt[] effectLv7;// 잡템 드랍률 [3]
    public ObscuredInt[] effectLv8;// 잡템 드랍률 [3]
    /// <summary>
    /// One current level per item, all starting at 0 until loaded; the number in each name is the
    /// same 1 to 8 id used by the buttons.
    /// </summary>
    private ObscuredInt intNowLv1 = 0, intNowLv2 = 0, intNowLv3 = 0, intNowLv4 = 0, intNowLv5 = 0, intNowLv6 = 0, intNowLv7 = 0, intNowLv8 = 0;
    /// <summary>
    /// A second counter per item kept beside the current level, also starting at 0, for the same 1
    /// to 8 ids.
    /// </summary>
    private ObscuredInt intNowRevLv1 = 0, intNowRevLv2 = 0, intNowRevLv3 = 0, intNowRevLv4 = 0, intNowRevLv5 = 0, intNowRevLv6 = 0, intNowRevLv7 = 0, intNowRevLv8 = 0;
    /// <summary>
    /// Holds the prices as ObscuredLong, with strItem1priceList beside it as text, so the two lists
    /// must keep the same length and order.
    /// </summary>
    private ObscuredLong[] item1priceList;				//item1 가격리스트
    private string[] strItem1priceList;					//item1 가격리스트       
    private string[] item1nameList;                     //item1 이름리스트
    private string[] item2nameList;                     //item2 이름리스트
    private string[] item3nameList;                     //item3 이름리스트
    private string[] item4nameList;                     //item4 이름리스트
    private string[] item5nameList;                     //item5 이름리스트
    private string[] item6nameList;                     //item6 이름리스트      
    private string[] item7nameList;                     //item7 이름리스트
    private string[] item8nameList;                     //item8 이름리스트
    private int[] item1persentList;						//item1 확률리스트계산
    public GameObject sub_window;   //sub창 보우기    
    public Text sub_text1_1;// 초월재료 몇개  gameupgradetab3_runstone damage
    public Text sub_text1_2;// 초월재료 몇개  gameupgradetab3_runstone once
    public Text sub_text1_3;// 초월재료 몇개  gameupgradetab3_runstone boss
    public Text sub_text2_1;// 초월재료 몇개  gameupgradetab3_runstone bossItem
    public Text sub_text2_2;// 초월재료 몇개  gameupgradetab3_runstone dungeonItem
    public Text sub_text2_3;// 초월재료 몇개  gameupgradetab3_runstone item
    public Text sub_text3_1;// 초월재료 몇개  gameupgradetab3_runstone inven
    public GameObject sub_check1_1;// 체크되면 checkmark 숨김
    public GameObject sub_check1_2;// 체크되면 checkmark 숨김
    public GameObject sub_check1_3;// 체크되면 checkmark 숨김
    public GameObject sub_check2_1;// 체크되면 checkmark 숨김
    public GameObject sub_check2_2;// 체크되면 checkmark 숨김
    public GameObject sub_check2_3;// 체크되면 checkmark 숨김
    public GameObject sub_check3_1;// 체크되면 checkmark 숨김
    /// <summary>
    /// A check area hides its checkmark once selected, and up to four of the seven areas are meant
    /// to be checked.
    /// </summary>
    public GameObject sub_check_area_1_1;// 4개까지 체크해야됨
    public GameObject sub_check_area_1_2;// 4개까지 체크해야됨
    public GameObject sub_check_area_1_3;// 4개까지 체크해야됨
    public GameObject sub_check_area_2_1;// 4개까지 체크해야됨
    public GameObject sub_check_area_2_2;// 4개까지 체크해야됨
    public GameObject sub_check_area_2_3;// 4개까지 체크해야됨
    public GameObject sub_check_area_3_1;// 4개까지 체크해야됨
    public Text sub_result;//합성 결과창    
    public Text sub_persent; //현재 체크값 합성확률표시 
    public Text sub_plus_persent;//체크한 갯수에 따라서 추가 점수 표시
    public Text sub_price;// 체크한 갯수의 합성 비용
    public Button sub_closeBt; // 서브 창 닫기
    public GameObject sub_bt_enhence;//강화 합성버튼
    public GameObject sub_bt_rev;//강화 합성버튼
    public GameObject sub_diaBar;//강화 합성버튼 노드
    public GameObject sub_moneyBar;//강화 합성버튼 노드
    public Text sub_money_txt;//강화 합성버튼
    public GameObject sub_item_now_img;
    public GameObject sub_item_next_img;
    public Text sub_item_now_txt;
    public Text sub_item_next_txt;
    public Sprite[] spr_item1;	// 아이템1
    public Sprite[] spr_item2;	// 아이템2
    public Sprite[] spr_item3;	// 아이템3
    public Sprite[] spr_item4;	// 아이템4
    public Sprite[] spr_item5;	// 아이템5
    public Sprite[] spr_item6;	// 아이템6
    public Sprite[] spr_item7;	// 아이템7
    public Sprite[] spr_item8;	// 아이템8
    public Text[] Txt_nowName; // 현재 이름
    public Text[] Txt_nextName; // 다음 이름
    public Text[] Txt_nowPersent; // 현재 확률

    public Text[] Txt_nowEffect; // 현재 효과
    public Text[] Txt_nextEffect; // 다음 효과
    public GameObject alertMessage_window; // 알림창 보여질 창
    public GameObject alertMessage_okBt;   // 알림창 확인 버튼
    public Text alertMessage_message;          // 알림창 메시지        
    public GameObject alertMessage_window2; // 알림창 보여질 창
    public GameObject alertMessage_okBt2;   // 알림창 확인 버튼
    public GameObject alertMessage_cancleBt2;  // 알림창 취소 버튼
    public Text alertMessage_message2;          // 알림창 메시지        
    public GameObject ShopWindow;

    public static GameUpgradeTab3 gut3; //공유
    /// <summary>
    /// -1 means no shop entry is chosen.
    /// </summary>
    private int chkShopnum = -1; //샵정보 
    /// <summary>
    /// -1 means no item is chosen yet; after a click it holds one of the 1 to 8 item ids.
    /// </summary>
    public int nowItem = -1; //아이템타입
    /// <summary>
    /// Starts at 7, which is the highest checkbox id wired in Start (sub_check3_1).
    /// </summary>
    public int nowChked = 7; // 현재 체크되어있는 아이템
    void Start()
    {
        // Start publishes this instance through the static gut3 before init_pvp and the listener
        // wiring, so other scripts reach this tab through gut3 once Start has run; a second
        // instance would overwrite it.
        gut3 = this;
        init_pvp();
        // Item ids passed to itemEnhence are 1-based, from 1 to 8, matching the numeric suffix of
        // each button field; they are not array indexes.
        bt_window1_buy_tab3_item1.GetComponent<Button>().onClick.AddListener(() => { itemEnhence(1); });
        bt_window1_buy_tab3_item2.GetComponent<Button>().onClick.AddListener(() => { itemEnhence(2); });
        bt_window1_buy_tab3_item3.GetComponent<Button>().onClick.AddListener(() => { itemEnhence(3); });
        bt_window1_buy_tab3_item4.GetComponent<Button>().onClick.AddListener(() => { itemEnhence(4); });
        bt_window1_buy_tab3_item5.GetComponent<Button>().onClick.AddListener(() => { itemEnhence(5); });
        bt_window1_buy_tab3_item6.GetComponent<Button>().onClick.AddListener(() => { itemEnhence(6); });
        bt_window1_buy_tab3_item7.GetComponent<Button>().onClick.AddListener(() => { itemEnhence(7); });

        bt_window1_buy_tab3_item8.GetComponent<Button>().onClick.AddListener(() => { itemEnhence(8); });

        ////////icon click        
        bt_window1_icon_tab3_item1.GetComponent<Button>().onClick.AddListener(() => { tab3_sub1_icons_Click(1); });
        bt_window1_icon_tab3_item2.GetComponent<Button>().onClick.AddListener(() => { tab3_sub1_icons_Click(2); });
        bt_window1_icon_tab3_item3.GetComponent<Button>().onClick.AddListener(() => { tab3_sub1_icons_Click(3); });
        bt_window1_icon_tab3_item4.GetComponent<Button>().onClick.AddListener(() => { tab3_sub1_icons_Click(4); });
        bt_window1_icon_tab3_item5.GetComponent<Button>().onClick.AddListener(() => { tab3_sub1_icons_Click(5); });
        bt_window1_icon_tab3_item6.GetComponent<Button>().onClick.AddListener(() => { tab3_sub1_icons_Click(6); });
        bt_window1_icon_tab3_item7.GetComponent<Button>().onClick.AddListener(() => { tab3_sub1_icons_Click(7); });
        bt_window1_icon_tab3_item8.GetComponent<Button>().onClick.AddListener(() => { tab3_sub1_icons_Click(8); });
        // Only the first alert's OK button is wired here; the second alert's OK and cancel buttons
        // get no listener in Start.
        alertMessage_okBt.GetComponent<Button>().onClick.AddListener(alertOkBtClicked);
        /////////////////////////sub window

        sub_closeBt.GetComponent<Button>().onClick.AddListener(close_sub_widnowBt);
        // Both the enhance button and the rev button call engenceBt_Click, so any difference
        // between the two actions has to be decided inside that handler, not by which button was
        // pressed.
        sub_bt_enhence.GetComponent<Button>().onClick.AddListener(engenceBt_Click);
        sub_bt_rev.GetComponent<Button>().onClick.AddListener(engenceBt_Click);

        // Checkbox ids run 1 to 7 in row order: row 1 gives 1-3, row 2 gives 4-6, row 3 gives 7.
        // Keep this numbering if a checkbox is added or moved.
        sub_check1_1.GetComponent<Button>().onClick.AddListener(() => { check_boxClicked(1); });
        sub_check1_2.GetComponent<Button>().onClick.AddListener(() => { check_boxClicked(2); });
        sub_check1_3.GetComponent<Button>().onClick.AddListener(() => { check_boxClicked(3); });
        sub_check2_1.GetComponent<Button>().onClick.AddListener(() => { check_boxClicked(4); });
        sub_check2_2.GetComponent<Button>().onClick.AddListener(() => { check_boxClicked(5); });
        sub_check2_3.GetComponent<Button>().onClick.AddListener(() => { check_boxClicked(6); });
        sub_check3_1.GetComponent<Button>().onClick.AddListener(() => { check_boxClicked(7); });
    }
}
