using UnityEngine;
using UnityEngine.UI;

public static partial class SceneList
{
    /// <summary>The lobby's ads and offers: the rewarded-ad helper, the free-gems window (window6),
    /// the shop entry (window7), the offer popups (GameSystem's package_win1/2 and the dragon
    /// offer) and the in-app buy button that test.cs wires to InAppPurchaser.</summary>
    static partial void LobbyShop()
    {
        var menu = lobbyMenu.gameObject;
        var sys = lobbySystem.gameObject;

        Engine.Place<UnityAdsHelper>("UnityAdsHelper");
        Label(Obj("fiver_effect", lobbyFiver.gameObject), "FEVER TIME x5"); // shows while a fever lasts
        Engine.Place<InAppPurchaser>("InAppPurchaser");

        // 6: free gems. Its notice is the menu's shared alertMessage_window2 (so the back key,
        // which closes TabControler6's, closes the shared one); its video prompt is its own.
        var w6 = lobbyMenu.window6;
        var gems = Engine.Place<TabControler6>("TabControler6", menu);
        gems.window = w6;
        gems.closeBt = Obj("closeBt", w6);
        gems.unityadsBt = Label(Obj("unityadsBt", w6), "free gems: watch a video");
        gems.tnkBt = Label(Obj("tnkBt", w6), "free gems: offers");
        gems.alertMessage_window = ShopPrompt(w6, out gems.alertMessage_okBt, out gems.alertMessage_cancleBt, out gems.alertMessage_message);
        ShopNotice(out gems.alertMessage_window2, out gems.alertMessage_okBt2, out gems.alertMessage_message2);

        // 7: the shop entry (gold shop, diamond shop).
        var w7 = lobbyMenu.window7;
        var entry = Engine.Place<TabControler7>("TabControler7", menu);
        entry.window = w7;
        entry.closeBt = Obj("closeBt", w7);
        entry.shop_Bt1 = Label(Obj("shop_Bt1", w7), "gold shop");
        entry.shop_Bt2 = Label(Obj("shop_Bt2", w7), "diamond shop");
        entry.alertMessage_window = ShopPrompt(w7, out entry.alertMessage_okBt, out entry.alertMessage_cancleBt, out entry.alertMessage_message);
        ShopNotice(out entry.alertMessage_window2, out entry.alertMessage_okBt2, out entry.alertMessage_message2);

        // The offers: the lobby's package buttons open GameSystem's package_win1/2, each closes
        // itself; the dragon button (GameSystem's dragonBt) opens the dragon offer.
        var win1 = Obj("package_win1", sys);
        var win2 = Obj("package_win2", sys);
        var offers = Engine.Place<menu_package_popupControler>("menu_package_popupControler");
        offers.package_win1 = win1;
        offers.package_win2 = win2;
        offers.bt_package1 = Label(Obj("bt_package1", offers.gameObject), "package 1").AddComponent<Button>();
        offers.bt_package2 = Label(Obj("bt_package2", offers.gameObject), "package 2").AddComponent<Button>();
        offers.bt_package_close = Label(Obj("bt_package_close", win1), "close package 1").AddComponent<Button>();
        offers.bt_package_close2 = Label(Obj("bt_package_close2", win2), "close package 2").AddComponent<Button>();

        var dragonWin = Obj("package_win_dragon", sys);
        var dragon = Engine.Place<draonshopClick>("draonshopClick");
        dragon.package_win1 = dragonWin;
        dragon.bt_package1 = Label(Obj("dragonBt", sys), "dragon offer").AddComponent<Button>();
        dragon.bt_package_close = Label(Obj("bt_dragon_close", dragonWin), "close dragon offer").AddComponent<Button>();
        dragon.txt_Dra_Step = Obj("txt_Dra_Step", dragonWin).AddComponent<Text>();

        // The in-app buy button of the first package offer (the fly unit).
        var buy = Label(Obj("buyBt_button1", win1), "buy the fly unit");
        buy.AddComponent<Button>();
        Engine.Place<test>("test").buyBt_button1 = buy;
        Engine.Place<reset_mainMenu_InApp>("reset_mainMenu_InApp").buyBt_button1 = buy;

        // What the button's art would say, for the screen command.
        static GameObject Label(GameObject go, string text)
        {
            go.AddComponent<Text>().text = text;
            return go;
        }

        // A video prompt (message, OK, cancel) that starts hidden in its window.
        static GameObject ShopPrompt(GameObject window, out GameObject ok, out GameObject cancel, out Text message)
        {
            var w = Hidden(Obj("alertMessage_window", window));
            message = Obj("alertMessage_message", w).AddComponent<Text>();
            ok = Obj("alertMessage_okBt", w);
            cancel = Obj("alertMessage_cancleBt", w);
            return w;
        }

        // The menu's shared notice (message and OK).
        static void ShopNotice(out GameObject window, out GameObject ok, out Text message)
        {
            window = lobbyMenu.alertMessage_window2;
            message = lobbyMenu.alertMessage_message2;
            ok = Obj("alertMessage_okBt2", window);
        }
    }
}
