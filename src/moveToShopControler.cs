using UnityEngine;

/// <summary>
/// Opens the shop window on the tab that a shortage prompt asks for.
/// </summary>
public class moveToShopControler : MonoBehaviour {

    public static moveToShopControler moveShopCon;

    void Awake()
    {
        moveShopCon = this;
    }

    public void setMoneyMoveTab() { }
    public void setDiaMoveTab() { }
    public void setEngenceMoveTab() { }
    public void setRevMoveTab() { }
}
