/*
 * Drives a shop window whose gold and gem buttons both show only an "update in preparation" notice
 * in the second alert window. The first alert's OK button plays a rewarded ad but sets no reward
 * flag of its own. A finished ad therefore pays only rewards that other scripts have flagged.
 * Every alert open or close also updates buttonClick.bc.alertWindow_isOpened.
 */
using UnityEngine;
using UnityEngine.UI;

public class TabControler7 : MonoBehaviour
{
    public GameObject closeBt;
    public GameObject window;
    public GameObject shop_Bt1;
    public GameObject shop_Bt2;


    public GameObject alertMessage_window;
    public GameObject alertMessage_window2;

    public GameObject alertMessage_okBt;
    public GameObject alertMessage_okBt2;
    public GameObject alertMessage_cancleBt;

    public Text alertMessage_message;
    public Text alertMessage_message2;


    /// <summary>
    /// Assigned in Start; null before this component starts.
    /// </summary>
    public static TabControler7 tc7;
    // Use this for initialization
    void Start()
    {
        closeBt.GetComponent<Button>().onClick.AddListener(closeWin);
        shop_Bt1.GetComponent<Button>().onClick.AddListener(goldShopClicked);
        shop_Bt2.GetComponent<Button>().onClick.AddListener(diaShopClicked);
        alertMessage_okBt.GetComponent<Button>().onClick.AddListener(alertOkBtClicked);
        alertMessage_okBt2.GetComponent<Button>().onClick.AddListener(alertOkBt2Clicked);
        alertMessage_cancleBt.GetComponent<Button>().onClick.AddListener(alertCancleBtClicked);

        tc7 = this;
    }

    public void goldShopClicked()
    {
        buttonClick.bc.alertWindow_isOpened = true;
        Debug.Log("준비중입니다.");
        alertMessage_message2.text = "업데이트 준비중입니다.";
        alertMessage_window2.SetActive(true);
    }

    /// <summary>
    /// The alert is hidden and the flag cleared before the ad starts, so the window is already
    /// closed when the ad result callback raises its own alert.
    /// </summary>
    public void alertOkBtClicked()//성공 메시지창
    {
        alertMessage_window.SetActive(false);
        buttonClick.bc.alertWindow_isOpened = false;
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
    /// Behaves the same as goldShopClicked; both buttons share the notice text and the second alert
    /// window.
    /// </summary>
    public void diaShopClicked()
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
