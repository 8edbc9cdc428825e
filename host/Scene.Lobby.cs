using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class SceneList
{
    // The lobby's core, for the builders of its other parts (set while Lobby() runs):
    // lobbyMenu holds window1..window7, window_upgrade, window_setting (each hidden, children of
    // "buttonClick"), the menu buttons bt_game1..5, bt_game7..11 and bt_setting, and the alert
    // popup alertMessage_window2; lobbySystem's object holds the HUD, window_popup_exit and the
    // package_win* offers; lobbyFiver is the fever gauge that every hit on the target reads.
    static buttonClick lobbyMenu;
    static GameSystem lobbySystem;
    static FiverTime_controler lobbyFiver;

    static partial void LobbyUpgrades();
    static partial void LobbyWindows();
    static partial void LobbyShop();

    /// <summary>2: the archer, the target on the arrows' path, GameSystem, the fever gauge and the menu, then the rest.</summary>
    static void Lobby()
    {
        var cam = Obj("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();

        // allow first: GameSystem.Start reads allow.aw and overrides what allow.Start set.
        Engine.ArrayLengths["allow.spr_allow"] = 96; // one arrow sprite per arrow level (allow_equip 0..95)
        foreach (var ring in new[] { "obj_clone", "obj_fly_clone", "obj_tank_clone", "obj_effect_man", "obj_effect_allow", "obj_fever_allow", "obj_fly_allow", "obj_tank_allow" })
            Engine.ArrayLengths["allow." + ring] = 0; // allow.Start makes these rings itself
        var archer = Obj("allow");
        foreach (var (template, tag) in new[] { ("imageAllow", "allow"), ("imageAllow_fly", "allow_fly"), ("imageAllow_tank", "allow_tank") })
        {
            var arrow = Hidden(Obj(template, archer));
            arrow.tag = tag;
            arrow.AddComponent<BoxCollider>();
        }
        foreach (var unit in new[] { "obj_fly", "obj_tank", "obj_girl1", "obj_girl2", "obj_man_fever" }) Hidden(Obj(unit, archer));
        Engine.Place<allow>(archer);

        // Arrows fly level at y -1.2..-0.7 from x -6; fly arrows dive and tank arrows climb
        // through y -0.5 and -1.3 at x 6; all pass x 6 before they are destroyed past x 7.
        foreach (var ring in new[] { "TargetAllow", "TargetMoney", "TargetMoney2", "TargetMoney3", "TargetMoney4", "TargetMoney5", "TargetText", "TargetEffect" })
            Engine.ArrayLengths["target." + ring] = 0; // target.Start makes these rings itself
        var goal = Obj("target");
        goal.transform.position = new Vector3(6, -1, 0);
        goal.transform.localScale = new Vector3(1, 1.5f, 1);
        goal.AddComponent<BoxCollider>();
        Engine.Place<target>(goal);

        var sys = Obj("GameSystem");
        Obj("moneyObj", sys).AddComponent<Text>();
        Obj("diaObj", sys).AddComponent<Text>();
        var exit = Hidden(Obj("window_popup_exit", sys));
        Obj("bt_popup_exit_ok", exit).AddComponent<Button>();
        Obj("bt_popup_exit_close", exit).AddComponent<Button>();
        foreach (var off in new[] { "package_win1", "package_win2", "package_win_special", "package_win_pvp", "package_win_pvp2", "package_win_noads",
                                    "package_win_dragon", "package_win_dragon2", "package_win_event", "moveObj_p4_2", "noads_bt2", "dragonBt", "dragonBt2" })
            Hidden(Obj(off, sys));
        lobbySystem = Engine.Place<GameSystem>(sys);

        var fever = Obj("FiverTime_controler");
        var prompt = Hidden(Obj("alertMessage_window", fever));
        Obj("alertMessage_message", prompt).AddComponent<Text>();
        Obj("alertMessage_okBt", prompt).AddComponent<Button>();
        Obj("alertMessage_cancleBt", prompt).AddComponent<Button>();
        var feverImg = Hidden(Obj("fiverTime_Img", fever));
        for (int i = 1; i <= 9; i++) Hidden(Obj("fiverTime_Img_sub" + i, feverImg));
        foreach (var off in new[] { "fiver_exit_message", "fiver_effect", "item_fb_portion1", "item_fb_portion2", "item_fb_portion3" }) Hidden(Obj(off, fever));
        for (int i = 1; i <= 3; i++) Obj("fiver_water" + i + "_txt", Obj("fiver_water" + i, fever)).AddComponent<Text>();
        lobbyFiver = Engine.Place<FiverTime_controler>(fever);

        var menu = Obj("buttonClick");
        var bc = lobbyMenu = Engine.Place<buttonClick>(menu);
        bc.window1 = Window("window1", menu); bc.window2 = Window("window2", menu); bc.window3 = Window("window3", menu); bc.window4 = Window("window4", menu);
        bc.window5 = Window("window5", menu); bc.window6 = Window("window6", menu); bc.window7 = Window("window7", menu);
        var openers = new UnityAction[] { bc.window1_open, bc.window2_open, bc.window3_open, bc.window4_open, bc.window5_open, bc.window6_open, bc.window7_open,
                                          bc.upgradeWindow_open, bc.pvp_click, bc.boss_click };
        var names = new[] { "bt_game1", "bt_game2", "bt_game3", "bt_game4", "bt_game5", "bt_game7", "bt_game8", "bt_game9", "bt_game10", "bt_game11" };
        for (int i = 0; i < names.Length; i++) Wire(Obj(names[i], menu), openers[i]);
        Wire(Obj("bt_setting", menu), bc.settingWindow_open);
        bc.window_upgrade = Window("window_upgrade", menu);
        Wire(Obj("closeBt", bc.window_upgrade), bc.upgradeWindow_close);
        bc.window_setting = Window("window_setting", menu);
        Wire(Obj("closeBt", bc.window_setting), bc.settingWindow_close);

        // Tab 1 of the ranking window (window4): the money ranking that buttonClick fills.
        var tab1 = Obj("window_tab1", bc.window4);
        bc.txt_rank_no = Texts("txt_rank_no", tab1);
        bc.txt_rank_id = Texts("txt_rank_id", tab1);
        bc.txt_rank_money = Texts("txt_rank_money", tab1);
        var mine = Obj("myInfo1", bc.window4);
        bc.txt_my_rank_no = Obj("txt_my_rank_no", mine).AddComponent<Text>();
        bc.txt_my_rank_id = Obj("txt_my_rank_id", mine).AddComponent<Text>();
        bc.txt_my_rank_money = Obj("txt_my_rank_money", mine).AddComponent<Text>();

        bc.alertMessage_window2 = Hidden(Obj("alertMessage_window2", menu));
        bc.alertMessage_message2 = Obj("alertMessage_message2", bc.alertMessage_window2).AddComponent<Text>();
        Wire(Obj("alertMessage_okBt2", bc.alertMessage_window2), bc.alertOkBt2Clicked);

        LobbyUpgrades();
        LobbyWindows();
        LobbyShop();

        // A hidden window with its close button (window1..7: their own controllers wire it).
        static GameObject Window(string name, GameObject parent)
        {
            var w = Hidden(Obj(name, parent));
            Obj("closeBt", w);
            return w;
        }

        static void Wire(GameObject go, UnityAction handler) => go.AddComponent<Button>().onClick.AddListener(handler);

        static Text[] Texts(string name, GameObject parent)
        {
            var texts = new Text[10];
            for (int i = 0; i < texts.Length; i++) texts[i] = Obj(name + "[" + i + "]", parent).AddComponent<Text>();
            return texts;
        }
    }
}
