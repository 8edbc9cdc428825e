using UnityEngine;

/// <summary>
/// Opens the shop window on the tab that a shortage prompt asks for.
/// </summary>
public class moveToShopControler : MonoBehaviour {

    public static moveToShopControler moveShopCon;

    // The shop window's tab pages: gold, diamonds, enhance stones, evolve stones.
    public GameObject shop_tab1;
    public GameObject shop_tab2;
    public GameObject shop_tab3;
    public GameObject shop_tab4;

    void Awake()
    {
        moveShopCon = this;
    }

    public void setMoneyMoveTab() { moveTab(shop_tab1); }
    public void setDiaMoveTab() { moveTab(shop_tab2); }
    public void setEngenceMoveTab() { moveTab(shop_tab3); }
    public void setRevMoveTab() { moveTab(shop_tab4); }

    /// <summary>
    /// Shows the shop window with the given tab page and hides the other three.
    /// </summary>
    void moveTab(GameObject tab)
    {
        GameUpgradeTab3.gut3.ShopWindow.SetActive(true);
        shop_tab1.SetActive(tab == shop_tab1);
        shop_tab2.SetActive(tab == shop_tab2);
        shop_tab3.SetActive(tab == shop_tab3);
        shop_tab4.SetActive(tab == shop_tab4);
    }
}
