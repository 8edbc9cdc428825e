/*
 * Runs a three-tab ranking window. Each tab button highlights itself, shows only its own panel,
 * explanation, title and "my info" block, records the tab in the static nowTab, and then refreshes
 * that tab's ranking online. Tab 1 hands the refresh to buttonClick.bc.Rank_insert. Tabs 2 and 3
 * each run a chain of three coroutines in this class: submit the player's value, load the ranking
 * list, then load the player's own row. Each step waits for the previous request to finish. The
 * close button hides the window and clears buttonClick's window-open flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Security.Cryptography;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;

public class TabControler4 : MonoBehaviour
{
	public GameObject window1Bt1;//튜토리얼 탭 버튼
	public GameObject window1Bt2;//튜토리얼 탭 버튼
	public GameObject window1Bt3;//튜토리얼 탭 버튼
	public GameObject window_tab1;//튜토리얼 탭 버튼
	public GameObject window_tab2;//튜토리얼 탭 버튼
	public GameObject window_tab3;
	public GameObject window1_explain1;//튜토리얼 설명
	public GameObject window1_explain2;//튜토리얼 설명
	public GameObject window1_explain3;//튜토리얼 설명
	/// <summary>
	/// The last tab chosen (1, 2 or 3). It is static, so other scripts can read it without a
	/// reference, and it starts at 1 before any click.
	/// </summary>
	public static int nowTab = 1;

    public GameObject closeBt;
    public GameObject window;

    public Text[] txt_rank_no2;
    public Text[] txt_rank_id2;
    public Text[] txt_rank_arhcer;

    public Text[] txt_rank_no3;
    public Text[] txt_rank_id3;
    public Text[] txt_rank_money3;

    public Text txt_my_rank_no2;
    public Text txt_my_rank_id2;
    public Text txt_my_rank_money2;

    public Text txt_my_rank_no3;
    public Text txt_my_rank_id3;
    public Text txt_my_rank_money3;

    public GameObject title1;
    public GameObject title2;
    public GameObject title3;

    public GameObject myInfo1;
    public GameObject myInfo2;
    public GameObject myInfo3;

    /// <summary>
    /// Set in Start so other scripts can reach the live instance; it stays null until this
    /// component has started.
    /// </summary>
    public static TabControler4 tc4;
    // Use this for initialization
    void Start()
	{
        tc4 = this;
        // Only the first two panels are set here; window_tab3 keeps whatever active state it has
        // in the scene until a tab button is clicked.
        window_tab1.SetActive(true);
		window_tab2.SetActive(false);
        // Each button is wired in code, so none of these buttons needs an OnClick entry in the
        // Inspector.
        window1Bt1.GetComponent<Button>().onClick.AddListener(bt1Click);
		window1Bt2.GetComponent<Button>().onClick.AddListener(bt2Click);
		window1Bt3.GetComponent<Button>().onClick.AddListener(bt3Click);
		closeBt.GetComponent<Button>().onClick.AddListener(closeWin);
    }
    /// <summary>
    /// Tab 1 handler. All three handlers share one pattern: set exactly one of each group of three
    /// objects active, then start that tab's ranking refresh.
    /// </summary>
    public void bt1Click()
	{
        SoundManager.Instance.PlaySound("effect_sound_tab");
		window1Bt1.GetComponent<Image>().color = new Color(216, 0, 0, 255);
		window1Bt2.GetComponent<Image>().color = new Color(255, 255, 255, 255);
        window1Bt3.GetComponent<Image>().color = new Color(255, 255, 255, 255);

        window_tab1.SetActive(true);
		window_tab2.SetActive(false);
        window_tab3.SetActive(false);

        window1_explain1.SetActive(true);
		window1_explain2.SetActive(false);
		window1_explain3.SetActive(false);
		nowTab = 1;

        title1.SetActive(true);
        title2.SetActive(false);
        title3.SetActive(false);

        myInfo1.SetActive(true);
        myInfo2.SetActive(false);
        myInfo3.SetActive(false);

        // The refresh is skipped only when Unity reports no reachability at all; in that case the
        // message is just logged and the panels still switch.
        if (Application.internetReachability != NetworkReachability.NotReachable)
            StartCoroutine(buttonClick.bc.Rank_insert());
        else
            Debug.Log("인터넷 연결 상태를 확인해 주세요.");
    }
	public void bt2Click()
	{
        SoundManager.Instance.PlaySound("effect_sound_tab");
        window1Bt1.GetComponent<Image>().color = new Color(255, 255, 255, 255);
        window1Bt2.GetComponent<Image>().color = new Color(216, 0, 0, 255);
        window1Bt3.GetComponent<Image>().color = new Color(255, 255, 255, 255);

        window_tab1.SetActive(false);
		window_tab2.SetActive(true);
        window_tab3.SetActive(false);

        window1_explain1.SetActive(false);
		window1_explain2.SetActive(true);
		window1_explain3.SetActive(false);
		nowTab = 2;

        title1.SetActive(false);
        title2.SetActive(true);
        title3.SetActive(false);

        myInfo1.SetActive(false);
        myInfo2.SetActive(true);
        myInfo3.SetActive(false);

        if (Application.internetReachability != NetworkReachability.NotReachable)
            StartCoroutine(Rank_insert2());
        else
            Debug.Log("인터넷 연결 상태를 확인해 주세요.");
    }
	public void bt3Click()
	{
        SoundManager.Instance.PlaySound("effect_sound_tab");
        window1Bt1.GetComponent<Image>().color = new Color(255, 255, 255, 255);
        window1Bt2.GetComponent<Image>().color = new Color(255, 255, 255, 255);
        window1Bt3.GetComponent<Image>().color = new Color(216, 0, 0, 255);

        window_tab1.SetActive(false);
        window_tab2.SetActive(false);
        window_tab3.SetActive(true);

        window1_explain1.SetActive(false);
		window1_explain2.SetActive(false);
		window1_explain3.SetActive(true);
		nowTab = 3;

        title1.SetActive(false);
        title2.SetActive(false);
        title3.SetActive(true);

        myInfo1.SetActive(false);
        myInfo2.SetActive(false);
        myInfo3.SetActive(true);

        if (Application.internetReachability != NetworkReachability.NotReachable)
            StartCoroutine(Rank_insert3());
        else
            Debug.Log("인터넷 연결 상태를 확인해 주세요.");
    }

    /// <summary>
    /// Shared close handler; clearing isWindow1Open lets buttonClick treat the window as closed
    /// again.
    /// </summary>
    public void closeWin()
    {
        Debug.Log("closeWin!!!");
        GameSystem.gs.closeWinSound();
        window.SetActive(false);
        buttonClick.bc.isWindow1Open = false;
    }

    /// <summary>
    /// Reads the stored id and archer passive level, sends them with a key from buttonClick.getMD5,
    /// then chains into the list and my-rank loads.
    /// </summary>
    public IEnumerator Rank_insert2()
    {
        string strID = ObscuredPrefs.GetString("gameID");
        // Prefixing "" turns the int into a string; the unescaped id and level are what getMD5
        // receives, while the URL carries the escaped forms.
        string strArcherPassive_Lv = "" + ObscuredPrefs.GetInt("archerPassive_Lv");
        string esStrID = Uri.EscapeDataString(strID);
        string esArcherPassive_Lv = Uri.EscapeUriString(strArcherPassive_Lv);
        string Key = buttonClick.getMD5(strID + strArcherPassive_Lv);
        WWW insertRequest = new WWW("http://rank-server.example/archer_allow_rank_insert2.php?id=" + esStrID + "&archer_lv=" + esArcherPassive_Lv + "&Key=" + Key);
        yield return insertRequest;
        yield return StartCoroutine(Rank_select2()); //한번에 값을 넣지 않으면 제대로 값이 넣어지지 않아서 기다려 준다.
        // Runs only after Rank_select2, and therefore Rank_my_select2, has completed, so the
        // insert reply is logged last.
        Debug.Log(insertRequest.text);
    }
    public IEnumerator Rank_select2()
    {
        Debug.Log("Rank_select!!!!!!!!!!!!!!!!!!!!!!!!!");
        WWW selectRequest = new WWW("http://rank-server.example/allow_rank_select2.php");

        yield return selectRequest;
        Debug.Log("Rank_select!!!!!!!!!!!!!!!!!!!!!!!!!" + selectRequest.text);

        // RemoveEmptyEntries drops blank lines, so a trailing newline does not create an extra
        // row.
        string[] stringSeparators = new string[] { "\n" }; //결과 리턴은 "\n" 행바꿈으로 리턴되기 때문에 그에 맞게 자른다.
        string[] lines = selectRequest.text.Split(stringSeparators,
        StringSplitOptions.RemoveEmptyEntries);

        for (int i = 0; i < lines.Length; i++)
        {
            Debug.Log("lines[" + i + "]" + lines[i]);
        }

        // Line i fills row i of the three Text arrays, so each array needs at least as many
        // entries as there are lines, and each line needs at least three comma-separated fields,
        // for example "1,abc,30".
        for (int i = 0; i < lines.Length; i++)
        {
            string[] entryInfo = lines[i].Split(',');  //쉼표로 나누어준다. 쉼표 안의 punctuation 캐릭터를 구분자로 나누어준다.
            txt_rank_no2[i].text = entryInfo[0]; //result(인덱스)에 따른 결과 값 출력
            txt_rank_id2[i].text = entryInfo[1]; //score(id)
            txt_rank_arhcer[i].text = entryInfo[2]; //archer_passive_lv
        }

        // The player's own rank is fetched only after the list has been filled.
        yield return StartCoroutine(Rank_my_select2());
    }
    public IEnumerator Rank_my_select2()
    {
        string strID = ObscuredPrefs.GetString("gameID");
        string esStrID = Uri.EscapeDataString(strID);
        WWW selectMyRequest = new WWW("http://rank-server.example/allow_my_rank_select2.php?id=" + esStrID);
        yield return selectMyRequest;
        // Example: "12,abc,30" splits into three parts, which fill rank, id and value in that
        // order.
        string[] stringSeparators = new string[] { "," }; //결과 리턴은 " , " ,로  리턴되기 때문에 그에 맞게 자른다.
        string[] lines = selectMyRequest.text.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
        // An empty reply, or one with fewer than three non-empty parts (for example "5,,7" gives
        // two), leaves the previous texts unchanged.
        if (lines.Length < 3) yield break;

        txt_my_rank_no2.text = lines[0];
        txt_my_rank_id2.text = lines[1];
        txt_my_rank_money2.text = lines[2];
        Debug.Log("Myid:" + txt_my_rank_no2.text + ", MyRank" + txt_my_rank_id2.text + ", MyArcher_lv" + txt_my_rank_money2.text);

    }

    /// <summary>
    /// Same chain as Rank_insert2, but it sends the stored allow_Lv value to the tab 3 endpoints.
    /// </summary>
    public IEnumerator Rank_insert3()
    {
        string strID = ObscuredPrefs.GetString("gameID");
        string strAllow_Lv = "" + ObscuredPrefs.GetInt("allow_Lv");
        string esStrID = Uri.EscapeDataString(strID);
        string esAllow_Lv = Uri.EscapeUriString(strAllow_Lv);
        string Key = buttonClick.getMD5(strID + strAllow_Lv);
        WWW insertRequest = new WWW("http://rank-server.example/archer_allow_rank_insert3.php?id=" + esStrID + "&allow_lv=" + esAllow_Lv + "&Key=" + Key);
        yield return insertRequest;
        yield return StartCoroutine(Rank_select3()); //한번에 값을 넣지 않으면 제대로 값이 넣어지지 않아서 기다려 준다.
        Debug.Log(insertRequest.text);
    }
    /// <summary>
    /// Fills the tab 3 arrays; the same row-count and three-field rules as Rank_select2 apply.
    /// </summary>
    public IEnumerator Rank_select3()
    {
        Debug.Log("Rank_select!!!!!!!!!!!!!!!!!!!!!!!!!");
        WWW selectRequest = new WWW("http://rank-server.example/allow_rank_select3.php");

        yield return selectRequest;
        Debug.Log("Rank_select!!!!!!!!!!!!!!!!!!!!!!!!!" + selectRequest.text);

        string[] stringSeparators = new string[] { "\n" }; //결과 리턴은 "\n" 행바꿈으로 리턴되기 때문에 그에 맞게 자른다.
        string[] lines = selectRequest.text.Split(stringSeparators,
        StringSplitOptions.RemoveEmptyEntries);

        for (int i = 0; i < lines.Length; i++)
        {
            Debug.Log("lines[" + i + "]" + lines[i]);
        }

        for (int i = 0; i < lines.Length; i++)
        {
            string[] entryInfo = lines[i].Split(',');  //쉼표로 나누어준다. 쉼표 안의 punctuation 캐릭터를 구분자로 나누어준다.
            txt_rank_no3[i].text = entryInfo[0]; //result(인덱스)에 따른 결과 값 출력
            txt_rank_id3[i].text = entryInfo[1]; //score(id)
            txt_rank_money3[i].text = entryInfo[2]; //allow_lv
        }

        yield return StartCoroutine(Rank_my_select3());
    }
    /// <summary>
    /// Tab 3 version of Rank_my_select2, with the same three-part guard.
    /// </summary>
    public IEnumerator Rank_my_select3()
    {
        string strID = ObscuredPrefs.GetString("gameID");
        string esStrID = Uri.EscapeDataString(strID);
        WWW selectMyRequest = new WWW("http://rank-server.example/allow_my_rank_select3.php?id=" + esStrID);
        yield return selectMyRequest;
        string[] stringSeparators = new string[] { "," }; //결과 리턴은 " , " ,로  리턴되기 때문에 그에 맞게 자른다.
        string[] lines = selectMyRequest.text.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
        if (lines.Length < 3) yield break;

        txt_my_rank_no3.text = lines[0];
        txt_my_rank_id3.text = lines[1];
        txt_my_rank_money3.text = lines[2];
        Debug.Log("Myid:" + txt_my_rank_no3.text + ", MyRank" + txt_my_rank_id3.text + ", MyAllow_lv" + txt_my_rank_money3.text);
    }
}
