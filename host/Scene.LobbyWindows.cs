using UnityEngine;
using UnityEngine.UI;

public static partial class SceneList
{
    /// <summary>The lobby's info windows on buttonClick's window1..5 and window_setting: help (1, with
    /// TabTextControler's raycast tabs), missions (2), arrow pages (3), rankings (4), my info (5),
    /// settings and coupons; the shared alert popup, the menu's language sprites and the exit popup's script.</summary>
    static partial void LobbyWindows()
    {
        var menu = lobbyMenu.gameObject;
        var sys = lobbySystem.gameObject;
        var w1 = Obj("window1", menu);
        var w2 = Obj("window2", menu);
        var w3 = Obj("window3", menu);
        var w4 = Obj("window4", menu);
        var w5 = Obj("window5", menu);
        var ws = Obj("window_setting", menu);

        // 1: help. TabControler starts with the lobby (GameSystem's back key reaches TabControler.tc);
        // TabTextControler on the window reads taps on the tab buttons' colliders while it shows.
        var help = Engine.Place<TabControler>(Obj("TabControler", menu));
        help.window = w1;
        help.closeBt = Obj("closeBt", w1);
        var helpBts = WinTabs(w1, "window1Bt", "window_tab", "window1_explain", "help");
        (help.window1Bt1, help.window1Bt2, help.window1Bt3) = (helpBts[0], helpBts[1], helpBts[2]);
        (help.window_tab1, help.window_tab2, help.window_tab3) = (Obj("window_tab1", w1), Obj("window_tab2", w1), Obj("window_tab3", w1));
        (help.window1_explain1, help.window1_explain2, help.window1_explain3) = (Obj("window1_explain1", w1), Obj("window1_explain2", w1), Obj("window1_explain3", w1));
        for (int i = 0; i < 3; i++)
        {
            helpBts[i].tag = "window1_tab_bt" + (i + 1);
            helpBts[i].transform.position = new Vector3(-3 + 3 * i, 4, 0);
            helpBts[i].transform.localScale = new Vector3(2, 1, 1);
            helpBts[i].AddComponent<BoxCollider>();
        }
        // The shared alert popup (TabControler3 shows it; GameSystem's back key hides it through TabControler.tc).
        help.alertMessage_window = WinAlert(help.gameObject, out help.alertMessage_okBt, out help.alertMessage_message);
        Engine.Place<TabTextControler>(w1);

        // 2: missions, twelve rows (claim button, mark, "now/max").
        foreach (var field in new[] { "mission_get_reward_bt", "mission_mark_img", "score" }) Engine.ArrayLengths["TabControler2." + field] = 12;
        for (int i = 0; i < 12; i++) WinLabel("mission_mark_img[" + i + "]", w2).text = "mission " + (i + 1) + " complete";
        Engine.Place<TabControler2>(w2).window = w2;

        // 3: arrow pages; tab 2 holds seven pages gated by allow_Lv.
        WinTabs(w3, "window1Bt", "window_tab", "window1_explain", "arrow info");
        var subs = Obj("window1Bt2_sub_group", w3);
        var tab2 = Obj("window_tab2", w3);
        tab2.AddComponent<ScrollRect>();
        for (int i = 1; i <= 7; i++)
        {
            Obj("window1Bt2_sub" + i, subs).AddComponent<Button>();
            var page = Obj("window_tab2_sub" + i, tab2);
            page.AddComponent<Text>().text = "arrow page " + i;
            if (i > 1) Hidden(page);
        }
        var arrows = Engine.Place<TabControler3>(w3);
        arrows.window = w3;
        (arrows.alertMessage_window, arrows.alertMessage_okBt, arrows.alertMessage_message) = (help.alertMessage_window, help.alertMessage_okBt, help.alertMessage_message);
        Engine.Place<windowDestroy>(help.alertMessage_window);

        // 4: rankings. Tab 1 (money, window_tab1/myInfo1) is buttonClick's; tabs 2 and 3 here.
        WinTabs(w4, "window1Bt", "window_tab", "window1_explain", "ranking");
        var ranks = Engine.Place<TabControler4>(w4);
        ranks.window = w4;
        for (int i = 1; i <= 3; i++) Obj("title" + i, w4).AddComponent<Text>().text = new[] { "Gold", "Archer level", "Arrow level" }[i - 1] + " ranking";
        Hidden(Obj("title2", w4)); Hidden(Obj("title3", w4));
        var list2 = Obj("window_tab2", w4);
        (ranks.txt_rank_no2, ranks.txt_rank_id2, ranks.txt_rank_arhcer) = (WinLines("txt_rank_no2", list2), WinLines("txt_rank_id2", list2), WinLines("txt_rank_arhcer", list2));
        var list3 = Obj("window_tab3", w4);
        (ranks.txt_rank_no3, ranks.txt_rank_id3, ranks.txt_rank_money3) = (WinLines("txt_rank_no3", list3), WinLines("txt_rank_id3", list3), WinLines("txt_rank_money3", list3));
        var my2 = Hidden(Obj("myInfo2", w4));
        (ranks.txt_my_rank_no2, ranks.txt_my_rank_id2, ranks.txt_my_rank_money2) = (WinLabel("txt_my_rank_no2", my2), WinLabel("txt_my_rank_id2", my2), WinLabel("txt_my_rank_money2", my2));
        var my3 = Hidden(Obj("myInfo3", w4));
        (ranks.txt_my_rank_no3, ranks.txt_my_rank_id3, ranks.txt_my_rank_money3) = (WinLabel("txt_my_rank_no3", my3), WinLabel("txt_my_rank_id3", my3), WinLabel("txt_my_rank_money3", my3));

        // 5: my info, two tabs; TabControler5 and myinfoControler both close it.
        for (int i = 1; i <= 2; i++)
        {
            Obj("tabBt" + i, w5).AddComponent<Button>();
            var img = Obj("tabBtimg" + i, w5);
            var sub = Obj("tabSub_win" + i, w5);
            sub.AddComponent<Text>().text = "my info " + i;
            if (i == 2) { Hidden(img); Hidden(sub); }
        }
        Engine.Place<TabControler5>(w5).window = w5;
        Engine.Place<myinfoControler>(w5).window = w5;

        // Settings: BGM and effect switches, the coupon box (typed into coupon_input) and the
        // expired second coupon box's notice. A no-ads coupon moves GameSystem's menu buttons.
        var set = Engine.Place<setting_control>(ws);
        foreach (var (bt, caption) in new[] { ("bgm_bt_on", "BGM: on"), ("bgm_bt_off", "BGM: off"), ("effect_bt_on", "effects: on"), ("effect_bt_off", "effects: off"), ("coupon_bt", "coupon"), ("coupon_bt2", "event coupon") })
            WinLabel(bt, ws).text = caption;
        for (int n = 1; n <= 2; n++)
        {
            string k = n == 1 ? "" : "2";
            var box = Hidden(Obj("setting_coupon_box_window" + k, ws));
            Obj("setting_coupon_box_okBt" + k, box).AddComponent<Button>();
            Obj("setting_coupon_box_cancleBt" + k, box).AddComponent<Button>();
            Obj("coupon_input" + k, box).AddComponent<InputField>().textComponent = WinLabel("txt_input" + k, box);
            WinLabel("txt_alert_message" + k, box);
        }
        set.alertMessage_window = Hidden(Obj("alertMessage_window", ws));
        Obj("alertMessage_okBt", set.alertMessage_window).AddComponent<Button>();
        WinLabel("alertMessage_message", set.alertMessage_window).text = "헝그리앱 쿠폰 사용기간이 종료되었습니다.";
        foreach (var name in new[] { "moveObj_s", "moveObj_f1", "moveObj_f2", "moveObj_f3", "moveObj_p1", "moveObj_p2", "moveObj_p3" })
        {
            var f = typeof(GameSystem).GetField(name);
            var shared = (GameObject)f.GetValue(lobbySystem) ?? Obj(name, sys);
            f.SetValue(lobbySystem, shared);
            typeof(setting_control).GetField(name).SetValue(set, shared);
        }

        // The menu buttons bt_game1..11 get their sprites by language; the exit popup's script.
        Engine.Place<Globalization_main>(menu);
        Engine.Place<popup_exit>(Obj("window_popup_exit", sys));
    }

    /// <summary>Three tab buttons, pages and explanations in a window (tab 1's shown first); returns the buttons.</summary>
    static GameObject[] WinTabs(GameObject window, string button, string page, string explain, string caption)
    {
        var bts = new GameObject[3];
        for (int i = 1; i <= 3; i++)
        {
            bts[i - 1] = Obj(button + i, window);
            bts[i - 1].AddComponent<Button>();
            var p = Obj(page + i, window);
            var e = Obj(explain + i, window);
            p.GetComponent<Text>().text = caption + " tab " + i;
            e.GetComponent<Text>().text = caption + " explanation " + i;
            if (i > 1) { Hidden(p); Hidden(e); }
        }
        return bts;
    }

    static GameObject WinAlert(GameObject window, out GameObject okBt, out Text message)
    {
        var alert = Hidden(Obj("alertMessage_window", window));
        (okBt = Obj("alertMessage_okBt", alert)).AddComponent<Button>();
        message = WinLabel("alertMessage_message", alert);
        return alert;
    }

    static Text WinLabel(string name, GameObject parent) => Obj(name, parent).GetComponent<Text>();

    static Text[] WinLines(string name, GameObject parent)
    {
        var texts = new Text[10];
        for (int i = 0; i < texts.Length; i++) texts[i] = WinLabel(name + "[" + i + "]", parent);
        return texts;
    }
}
