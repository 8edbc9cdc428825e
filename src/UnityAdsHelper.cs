/*
 * Initializes Unity Ads and plays rewarded videos for other scripts. A caller first sets a reward
 * flag on its own object, then calls ShowRewardedAd. HandleShowResult reads every such flag,
 * clears it, and on a finished ad grants and saves the matching reward, then shows a message
 * through buttonClick's shared alert window. When the ad is skipped or fails, the flags are
 * cleared without a reward, so a pending flag is not paid on the next ad.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

public class UnityAdsHelper : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so it is already set by the time other scripts run Start.
    /// </summary>
    public static UnityAdsHelper unityads;
    private bool testMode = false;

    private string androidGameId = "YOUR_ANDROID_GAME_ID";
    private string iosGameId = "YOUR_IOS_GAME_ID";

    private void Awake()
    {
        unityads = this;
    }

    void Start()
    {
        // Only the Android id is passed to Initialize here.
        string gameId = androidGameId;

        // Initialize runs only once per session and only on platforms where Unity Ads reports
        // support.
        if (Advertisement.isSupported && !Advertisement.isInitialized)
        {
            Advertisement.Initialize(gameId, testMode);
        }
    }
    public void ShowRewardedAd()
    {
        // If no rewarded video is ready, the caller's reward flag stays set, and the message is
        // shown instead of an ad.
        if (Advertisement.IsReady("rewardedVideo"))
        {

            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            buttonClick.bc.alertWindow_isOpened = true;
            Debug.Log("영상을 시청 할 수 없습니다.");
            buttonClick.bc.alertMessage_message2.text = "일일 광고소모량(25회)을 초과 하였거나\n\n광고 물량이 부족합니다. 잠시 후 다시 시도해주세요.";
            buttonClick.bc.alertMessage_window2.SetActive(true);
        }
    }
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            // Several flags can be set at once. Each matching block grants its reward, and each
            // later alert text replaces the earlier one, so only the last message is shown.
            case ShowResult.Finished:
                GameSystem.gs.mission_cnt_now6++;
                if (FiverTime_controler.fiver.unity_reward_water1)
                {
                    FiverTime_controler.fiver.unity_reward_water1 = false;
                    FiverTime_controler.fiver.water1_cnt++;
                    ObscuredPrefs.SetInt("water1_cnt", FiverTime_controler.fiver.water1_cnt);
                    ObscuredPrefs.Save();
                    FiverTime_controler.fiver.fiver_water1_txt.text = "x" + ObscuredPrefs.GetInt("water1_cnt");
                    buttonClick.bc.alertWindow_isOpened = true;
                    Debug.Log("마법의 물약 1개를 획득하셨습니다.");
                    buttonClick.bc.alertMessage_message2.text = "마법의 물약 1개를 획득하셨습니다.";
                    buttonClick.bc.alertMessage_window2.SetActive(true);
                }
                if (FiverTime_controler.fiver.unity_reward_water2)
                {
                    FiverTime_controler.fiver.unity_reward_water2 = false;
                    FiverTime_controler.fiver.water2_cnt++;
                    ObscuredPrefs.SetInt("water2_cnt", FiverTime_controler.fiver.water2_cnt);
                    ObscuredPrefs.Save();
                    FiverTime_controler.fiver.fiver_water2_txt.text = "x" + ObscuredPrefs.GetInt("water2_cnt");
                    buttonClick.bc.alertWindow_isOpened = true;
                    Debug.Log("마법의 묘약 1개를 획득하셨습니다.");
                    buttonClick.bc.alertMessage_message2.text = "마법의 묘약 1개를 획득하셨습니다.";
                    buttonClick.bc.alertMessage_window2.SetActive(true);
                }
                if (FiverTime_controler.fiver.unity_reward_water3)
                {
                    FiverTime_controler.fiver.unity_reward_water3 = false;
                    FiverTime_controler.fiver.water3_cnt++;
                    ObscuredPrefs.SetInt("water3_cnt", FiverTime_controler.fiver.water3_cnt);
                    ObscuredPrefs.Save();
                    FiverTime_controler.fiver.fiver_water3_txt.text = "x" + ObscuredPrefs.GetInt("water3_cnt");
                    buttonClick.bc.alertWindow_isOpened = true;
                    Debug.Log("신비의 묘약 1개를 획득하셨습니다.");
                    buttonClick.bc.alertMessage_message2.text = "신비의 묘약 1개를 획득하셨습니다.";
                    buttonClick.bc.alertMessage_window2.SetActive(true);
                }
                // Any exception from reading shopControler.shopCon here is swallowed, so the
                // remaining reward checks still run.
                try
                {
                    if (shopControler.shopCon.unity_reward_freeDia)
                    {
                        shopControler.shopCon.unity_reward_freeDia = false;
                        GameSystem.gs.diamond += 50;
                        ObscuredPrefs.SetInt("diamond", GameSystem.gs.diamond);
                        ObscuredPrefs.Save();
                        buttonClick.bc.alertWindow_isOpened = true;
                        Debug.Log("무료보석 50개를 획득하셨습니다.");
                        buttonClick.bc.alertMessage_message2.text = "무료보석 50개를 획득하셨습니다.";
                        buttonClick.bc.alertMessage_window2.SetActive(true);
                    }
                }
                catch (Exception)
                {

                }
                // The two-gem reward from TabControler6 is saved without an alert of its own.
                if (TabControler6.unity_reward_dia2)
                {
                    TabControler6.unity_reward_dia2 = false;
                    GameSystem.gs.diamond += 2;
                    ObscuredPrefs.SetInt("diamond", GameSystem.gs.diamond);
                    ObscuredPrefs.Save();
                }
                if (FiverTime_controler.fiver.unity_reward_fiverGold)
                {
                    FiverTime_controler.fiver.unity_reward_fiverGold = false;
                    GameSystem.gs.money += FiverTime_controler.fiver.fiverMoney;
                    // Money is saved as a string under "LongMoney", built by appending "" to the
                    // value.
                    ObscuredPrefs.SetString("LongMoney", GameSystem.gs.money + "");
                    ObscuredPrefs.Save();
                    buttonClick.bc.alertWindow_isOpened = true;
                    Debug.Log("축하드립니다. \n" + FiverTime_controler.fiver.fiverMoney + "골드를 획득하셨습니다.");
                    buttonClick.bc.alertMessage_message2.text = "축하드립니다. \n" + FiverTime_controler.fiver.fiverMoney + "골드를 획득하셨습니다.";
                    buttonClick.bc.alertMessage_window2.SetActive(true);
                }
                // Counts finished ads only; skipped or failed ads do not change this stored count.
                ObscuredPrefs.SetInt("unityShownCnt", ObscuredPrefs.GetInt("unityShownCnt") + 1);
                ObscuredPrefs.Save();
                break;
            // Skipped and Failed both clear every pending flag, so the next finished ad pays only
            // for flags set again.
            case ShowResult.Skipped:
                if (FiverTime_controler.fiver.unity_reward_water1)
                {
                    FiverTime_controler.fiver.unity_reward_water1 = false;
                }
                if (FiverTime_controler.fiver.unity_reward_water2)
                {
                    FiverTime_controler.fiver.unity_reward_water2 = false;
                }
                if (FiverTime_controler.fiver.unity_reward_water3)
                {
                    FiverTime_controler.fiver.unity_reward_water3 = false;
                }
                if (shopControler.shopCon.unity_reward_freeDia)
                {
                    shopControler.shopCon.unity_reward_freeDia = false;
                }
                try
                {
                    if (shopControler.shopCon.unity_reward_freeDia)
                    {
                        shopControler.shopCon.unity_reward_freeDia = false;
                    }
                }
                catch (Exception)
                {

                }
                TabControler6.unity_reward_dia2 = false;
                if (FiverTime_controler.fiver.unity_reward_fiverGold)
                {
                    FiverTime_controler.fiver.unity_reward_fiverGold = false;
                }
                break;
            case ShowResult.Failed:
                if (FiverTime_controler.fiver.unity_reward_water1)
                {
                    FiverTime_controler.fiver.unity_reward_water1 = false;
                }
                if (FiverTime_controler.fiver.unity_reward_water2)
                {
                    FiverTime_controler.fiver.unity_reward_water2 = false;
                }
                if (FiverTime_controler.fiver.unity_reward_water3)
                {
                    FiverTime_controler.fiver.unity_reward_water3 = false;
                }
                if (shopControler.shopCon.unity_reward_freeDia)
                {
                    shopControler.shopCon.unity_reward_freeDia = false;
                }
                try
                {
                    if (shopControler.shopCon.unity_reward_freeDia)
                    {
                        shopControler.shopCon.unity_reward_freeDia = false;
                    }
                }
                catch (Exception)
                {

                }
                TabControler6.unity_reward_dia2 = false;
                if (FiverTime_controler.fiver.unity_reward_fiverGold)
                {
                    FiverTime_controler.fiver.unity_reward_fiverGold = false;
                }
                // Only the failure case shows an alert; a skipped ad closes with no message.
                buttonClick.bc.alertWindow_isOpened = true;
                Debug.Log("영상을 시청 할 수 없습니다.");
                buttonClick.bc.alertMessage_message2.text = "영상시청에 실패하였습니다.";
                buttonClick.bc.alertMessage_window2.SetActive(true);
                break;
        }
    }
}
