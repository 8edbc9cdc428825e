using UnityEngine;

/// <summary>
/// Buys the in-app products through the store.
/// </summary>
public class InAppPurchaser : MonoBehaviour {

    public static InAppPurchaser i_Instance;

    void Awake()
    {
        i_Instance = this;
    }

    public void buy_fly_inapp() { }
}
