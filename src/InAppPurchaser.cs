using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Buys the in-app products through the store. Only a purchase the store answers as paid grants
/// the product; an unpaid answer grants nothing and tells the player.
/// </summary>
public class InAppPurchaser : MonoBehaviour {

    public static InAppPurchaser i_Instance;

    void Awake()
    {
        i_Instance = this;
    }

    public void buy_fly_inapp()
    {
        SoundManager.Instance.PlaySound("effect_sound_button");
        Billing.Store.Purchase("fly", OnPurchaseAnswered);
    }

    void OnPurchaseAnswered(string productId, bool paid)
    {
        buttonClick.bc.alertWindow_isOpened = true;
        if (!paid)
        {
            Debug.Log("결제에 실패하였습니다. (" + productId + ")");
            buttonClick.bc.alertMessage_message2.text = "결제에 실패하였습니다.";
            buttonClick.bc.alertMessage_window2.SetActive(true);
            return;
        }

        // Grants as the fly coupon does: once, only while the key is missing.
        if (productId == "fly" && !ObscuredPrefs.HasKey("isBuyed_fly"))
        {
            allow.aw.start_fly_autoAllow();
            ObscuredPrefs.SetInt("isBuyed_fly", 1);
            ObscuredPrefs.Save();
        }
        Debug.Log("구매가 완료되었습니다. (" + productId + ")");
        buttonClick.bc.alertMessage_message2.text = "구매가 완료되었습니다.";
        buttonClick.bc.alertMessage_window2.SetActive(true);
    }
}
