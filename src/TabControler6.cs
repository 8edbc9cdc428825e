/*
 * Drives a window that offers a rewarded video for two gems. The video button opens a confirmation
 * alert. Confirming sets the static unity_reward_dia2 flag and asks UnityAdsHelper to play the ad,
 * which grants the gems when playback finishes. A second button only shows a "preparing" notice in
 * a separate alert. Each alert sets buttonClick.bc.alertWindow_isOpened while it is showing and
 * clears it when dismissed.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.Advertisements;
using CodeStage.AntiCheat.ObscuredTypes;

public class TabControler6 : MonoBehaviour
{
    public GameObject closeBt;
    public GameObject window;
    public GameObject unityadsBt;
    public GameObject tnkBt;

    public GameObject alertMessage_window;
    public GameObject alertMessage_window2;

    public GameObject alertMessage_okBt;
    public GameObject alertMessage_okBt2;
    public GameObject alertMessage_cancleBt;

    public Text alertMessage_message;
    public Text alertMessage_message2;

    /// <summary>
    /// Set in Start; it is null until then.
    /// </summary>
    public static TabControler6 tc;

    // Set when the player agrees to the video; UnityAdsHelper pays the 2 gems and clears it.
    public static bool unity_reward_dia2;


    void Start()
    {
        closeBt.GetComponent<Button>().onClick.AddListener(closeWin);
        unityadsBt.GetComponent<Button>().onClick.AddListener(ShowUnityads);
        tnkBt.GetComponent<Button>().onClick.AddListener(ShowTNK);
        alertMessage_okBt.GetComponent<Button>().onClick.AddListener(alertOkBtClicked);
        alertMessage_okBt2.GetComponent<Button>().onClick.AddListener(alertOkBt2Clicked);
        alertMessage_cancleBt.GetComponent<Button>().onClick.AddListener(alertCancleBtClicked);

        tc = this;
    }
    /// <summary>
    /// Only opens the confirmation; no ad is requested until the OK button is pressed.
    /// </summary>
    public void ShowUnityads()
    {
        buttonClick.bc.alertWindow_isOpened = true;
        Debug.Log("동영상 광고를 시청하시겠습니까?");
        alertMessage_message.text = "동영상 광고를 시청하시고 \n보석 2개를 획득하시겠습니까?";
        alertMessage_window.SetActive(true);
    }
    public void alertOkBtClicked()//성공 메시지창
    {
        alertMessage_window.SetActive(false);
        buttonClick.bc.alertWindow_isOpened = false;
        // Must be set before ShowRewardedAd, because the ad result callback reads this flag to
        // decide whether to add the gems.
        unity_reward_dia2 = true;
        UnityAdsHelper.unityads.ShowRewardedAd();
    }
    public void alertOkBt2Clicked()//실패 메시지창
    {
        alertMessage_window2.SetActive(false);
        buttonClick.bc.alertWindow_isOpened = false;
    }
    public void alertCancleBtClicked()
    {
        alertMessage_window.SetActive(false);
        buttonClick.bc.alertWindow_isOpened = false;
    }
    /// <summary>
    /// Uses the second alert window, so it is dismissed through alertOkBt2Clicked.
    /// </summary>
    public void ShowTNK()
    {
        buttonClick.bc.alertWindow_isOpened = true;
        Debug.Log("준비중입니다.");
        alertMessage_message2.text = "업데이트 준비중입니다.";
        alertMessage_window2.SetActive(true);
    }

    public void closeWin()
    {
        GameSystem.gs.closeWinSound();
        window.SetActive(false);
        buttonClick.bc.isWindow1Open = false;
    }

}
