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
}
