using UnityEngine;
using UnityEngine.UI;

public static partial class SceneList
{
    /// <summary>
    /// 2, the upgrade window: tab 1 and 2 (GameUpgradeTab1), the PvP equipment (GameUpgradeTab3),
    /// the collection and the equipment list, each a page of the upgrade window that starts when
    /// the window is first shown; the shop window that the shortage prompt opens on a tab; and
    /// artifactManager, which seeds the artifact counts at lobby start (its one-time correction
    /// writes the PvP levels, so it runs before GameUpgradeTab3 reads them).
    /// </summary>
    static partial void LobbyUpgrades()
    {
        Engine.Place<artifactManager>("artifactManager");

        var window = lobbyMenu.window_upgrade;

        // The shortage prompt that tab 1 and tab 3 share (tab 1 wires its OK and cancel).
        var shortage = Hidden(Obj("alertMessage_window2", window));
        var shortageText = Obj("alertMessage_message2", shortage).AddComponent<Text>();
        var shortageOk = Obj("alertMessage_okBt2", shortage);
        var shortageCancel = Obj("alertMessage_cancleBt2", shortage);

        // Tab 1 (items 1-8) and tab 2 (items 1-4): Txt_nowLV and the effect texts hold slots 0-11.
        foreach (var f in new[] { "Txt_nowLV", "Txt_nowEffect", "Txt_nextEffect" }) Engine.ArrayLengths["GameUpgradeTab1." + f] = 12;
        var tab1 = Obj("GameUpgradeTab1", window);
        Alert(tab1);
        var gut1 = Engine.Place<GameUpgradeTab1>(tab1);

        // Tab 3: the PvP equipment, its enhance panel (sub_window) and the shop it leads to.
        var tab3 = Obj("GameUpgradeTab3", window);
        Alert(tab3);
        var sub = Hidden(Obj("sub_window", tab3));
        foreach (var n in new[] { "sub_text1_1", "sub_text1_2", "sub_text1_3", "sub_text2_1", "sub_text2_2", "sub_text2_3", "sub_text3_1",
                                  "sub_check1_1", "sub_check1_2", "sub_check1_3", "sub_check2_1", "sub_check2_2", "sub_check2_3", "sub_check3_1",
                                  "sub_result", "sub_persent", "sub_plus_persent", "sub_price", "sub_closeBt", "sub_bt_enhence", "sub_bt_rev",
                                  "sub_diaBar", "sub_moneyBar", "sub_money_txt", "sub_item_now_img", "sub_item_next_img", "sub_item_now_txt", "sub_item_next_txt" })
            Obj(n, sub);
        var gut3 = Engine.Place<GameUpgradeTab3>(tab3);
        gut1.alertMessage_window2 = gut3.alertMessage_window2 = shortage;
        gut1.alertMessage_message2 = gut3.alertMessage_message2 = shortageText;
        gut1.alertMessage_okBt2 = gut3.alertMessage_okBt2 = shortageOk;
        gut1.alertMessage_cancleBt2 = gut3.alertMessage_cancleBt2 = shortageCancel;

        // The collection: 12 archer passives, 96 arrows.
        foreach (var f in new[] { "bt_window1_equip_tab1_item", "bt_window1_equip_tab1_icon", "bt_window1_equip_tab1_icon_img", "txt_title_tab1_text", "txt_attr_tab1_text" })
            Engine.ArrayLengths["GameCollectionTab1." + f] = 12;
        foreach (var f in new[] { "bt_window1_equip_tab2_item", "bt_window1_equip_tab2_icon", "bt_window1_equip_tab2_icon_img", "txt_title_tab2_text", "txt_attr_tab2_text" })
            Engine.ArrayLengths["GameCollectionTab1." + f] = 96;
        Engine.ArrayLengths["GameCollectionTab1.bt_window1_equiped"] = 2;
        Engine.Place<GameCollectionTab1>("GameCollectionTab1", window);
        Engine.ArrayLengths["GameItemEquipment.txt_window1_equip_tab1_item"] = 8;
        Engine.Place<GameItemEquipment>("GameItemEquipment", window);

        // The shop window: its close button, four tab pages with their tab buttons, and the free
        // diamond offer on the diamond tab.
        var shop = gut3.ShopWindow = Hidden(Obj("ShopWindow", lobbyMenu.gameObject));
        Press(Obj("closeBt", shop), () => shop.SetActive(false));
        var shopCon = Engine.Place<shopControler>("shopControler");
        var move = Engine.Place<moveToShopControler>("moveToShopControler");
        move.shop_tab1 = Obj("shop_tab1", shop);
        move.shop_tab2 = Hidden(Obj("shop_tab2", shop));
        move.shop_tab3 = Hidden(Obj("shop_tab3", shop));
        move.shop_tab4 = Hidden(Obj("shop_tab4", shop));
        Press(Obj("shop_tabBt1", shop), move.setMoneyMoveTab);
        Press(Obj("shop_tabBt2", shop), move.setDiaMoveTab);
        Press(Obj("shop_tabBt3", shop), move.setEngenceMoveTab);
        Press(Obj("shop_tabBt4", shop), move.setRevMoveTab);
        var titles = new[] { "골드", "보석", "강화석", "진화석" };
        var tabs = new[] { move.shop_tab1, move.shop_tab2, move.shop_tab3, move.shop_tab4 };
        for (int i = 0; i < 4; i++) Obj("shop_tab" + (i + 1) + "_title", tabs[i]).AddComponent<Text>().text = titles[i];
        var freeDia = Obj("shop_freeDiaBt", move.shop_tab2);
        freeDia.AddComponent<Text>().text = "무료보석 50개";
        Press(freeDia, shopCon.freeDia_Click);

        // A page's own notice popup, hidden, with its text and OK button (the page's script wires it).
        static void Alert(GameObject page)
        {
            var alert = Hidden(Obj("alertMessage_window", page));
            Obj("alertMessage_message", alert);
            Obj("alertMessage_okBt", alert);
        }

        // A button the inspector wired to a handler.
        static void Press(GameObject go, UnityEngine.Events.UnityAction handler) => go.AddComponent<Button>().onClick.AddListener(handler);
    }
}
