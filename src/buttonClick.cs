using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The lobby's menu: its buttons open the windows (window1..window7 close themselves and clear
/// isWindow1Open; the upgrade and setting windows close here), load the PvP and boss scenes, and
/// the shared alert popup. Tab 1 of the ranking window (the money ranking) is filled here too.
/// </summary>
public class buttonClick : MonoBehaviour {

    public static buttonClick bc;

    public bool alertWindow_isOpened;
    public bool isWindow1Open;

    public GameObject window1;
    public GameObject window2;
    public GameObject window3;
    public GameObject window4;
    public GameObject window5;
    public GameObject window6;
    public GameObject window7;
    public GameObject window_upgrade;
    public GameObject window_setting;

    public GameObject alertMessage_window2;
    public Text alertMessage_message2;

    //랭킹 창 1번 탭 (골드 랭킹)
    public Text[] txt_rank_no;
    public Text[] txt_rank_id;
    public Text[] txt_rank_money;

    public Text txt_my_rank_no;
    public Text txt_my_rank_id;
    public Text txt_my_rank_money;

    void Awake()
    {
        bc = this;
    }

    // 메뉴 버튼 (인스펙터에서 연결)
    public void window1_open() { openWindow(window1); }
    public void window2_open()
    {
        openWindow(window2);
        // 미션 창은 열 때마다 현재 진행도로 갱신 (처음 열 때는 TabControler2.Start가 채움)
        if (TabControler2.tc2 != null)
            TabControler2.tc2.initMissionData();
    }
    public void window3_open() { openWindow(window3); }
    public void window4_open()
    {
        openWindow(window4);
        if (Application.internetReachability != NetworkReachability.NotReachable)
            StartCoroutine(Rank_insert());
        else
            Debug.Log("인터넷 연결 상태를 확인해 주세요.");
    }
    public void window5_open() { openWindow(window5); }
    public void window6_open() { openWindow(window6); }
    public void window7_open() { openWindow(window7); }

    void openWindow(GameObject window)
    {
        SoundManager.Instance.PlaySound("effect_sound_button");
        window.SetActive(true);
        isWindow1Open = true;
    }

    public void upgradeWindow_open()
    {
        SoundManager.Instance.PlaySound("effect_sound_button");
        window_upgrade.SetActive(true);
    }
    public void upgradeWindow_close()
    {
        GameSystem.gs.closeWinSound();
        window_upgrade.SetActive(false);
    }
    public void settingWindow_open()
    {
        SoundManager.Instance.PlaySound("effect_sound_button");
        window_setting.SetActive(true);
    }
    public void settingWindow_close()
    {
        GameSystem.gs.closeWinSound();
        window_setting.SetActive(false);
    }

    public void pvp_click()
    {
        SoundManager.Instance.PlaySound("effect_sound_button");
        SceneManager.LoadScene(3);
    }
    public void boss_click()
    {
        SoundManager.Instance.PlaySound("effect_sound_button");
        SceneManager.LoadScene(4);
    }

    public void alertOkBt2Clicked()
    {
        SoundManager.Instance.PlaySound("effect_sound_button");
        alertMessage_window2.SetActive(false);
        alertWindow_isOpened = false;
    }

    /// <summary>Hex MD5 of the UTF-8 text: the key that the rank pages check.</summary>
    public static string getMD5(string s)
    {
        byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(s));
        StringBuilder sb = new StringBuilder();
        foreach (byte b in hash)
            sb.Append(b.ToString("x2"));
        return sb.ToString();
    }

    /// <summary>Sends my money to the money ranking, then shows the list and my rank.</summary>
    public IEnumerator Rank_insert()
    {
        yield return StartCoroutine(rankUpdate());
        yield return StartCoroutine(Rank_select());
    }

    /// <summary>Sends my money to the money ranking (also on exit).</summary>
    public IEnumerator rankUpdate()
    {
        string strID = ObscuredPrefs.GetString("gameID");
        string strMoney = ObscuredPrefs.GetString("LongMoney");
        string Key = getMD5(strID + strMoney);
        WWW insertRequest = new WWW("http://rank-server.example/archer_allow_rank_insert.php?id=" + WWW.EscapeURL(strID) + "&money=" + WWW.EscapeURL(strMoney) + "&Key=" + Key);
        yield return insertRequest;
        Debug.Log(insertRequest.text);
    }

    public IEnumerator Rank_select()
    {
        WWW selectRequest = new WWW("http://rank-server.example/allow_rank_select.php");
        yield return selectRequest;

        //결과는 "순위,아이디,골드" 한 줄씩
        string[] lines = selectRequest.text.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < lines.Length && i < txt_rank_no.Length; i++)
        {
            string[] entryInfo = lines[i].Split(',');
            if (entryInfo.Length < 3) continue;
            txt_rank_no[i].text = entryInfo[0];
            txt_rank_id[i].text = entryInfo[1];
            txt_rank_money[i].text = entryInfo[2];
        }

        yield return StartCoroutine(Rank_my_select());
    }

    public IEnumerator Rank_my_select()
    {
        string strID = ObscuredPrefs.GetString("gameID");
        WWW selectMyRequest = new WWW("http://rank-server.example/allow_my_rank_select.php?id=" + WWW.EscapeURL(strID));
        yield return selectMyRequest;

        //결과는 "순위,아이디,골드", 기록이 없으면 빈 응답 (텍스트는 그대로)
        string[] fields = selectMyRequest.text.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
        if (fields.Length < 3) yield break;
        txt_my_rank_no.text = fields[0];
        txt_my_rank_id.text = fields[1];
        txt_my_rank_money.text = fields[2];
    }
}
