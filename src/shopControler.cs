using UnityEngine;

/// <summary>
/// The shop window's controller. Its free-diamond offer sets unity_reward_freeDia before a
/// rewarded video; UnityAdsHelper pays the reward and clears it.
/// </summary>
public class shopControler : MonoBehaviour {

    public static shopControler shopCon;

    public bool unity_reward_freeDia;

    void Awake()
    {
        shopCon = this;
    }

    /// <summary>
    /// The free-diamond offer's button: marks the reward, then plays the rewarded video.
    /// </summary>
    public void freeDia_Click()
    {
        SoundManager.Instance.PlaySound("effect_sound_button");
        unity_reward_freeDia = true;
        UnityAdsHelper.unityads.ShowRewardedAd();
    }
}
