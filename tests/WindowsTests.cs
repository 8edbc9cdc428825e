/*
 * Covers the lobby windows: mission progress and reward claims, info windows with tabs and
 * touch-driven sub tabs, arrow pages locked by arrow level, two-player rankings through the
 * server, the music and effect switches, and coupon codes. Lobby logs in with a fresh random
 * gameID, so each run has its own server-side identity; tests that need a fixed id pass it as a
 * later pref. Each test acts by Click, Tap and Wait, then checks texts, visibility, SaveFile and
 * static singletons.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class WindowsTests
{
    /// <summary>
    /// "w" followed by the first ten hex digits of a new GUID, eleven characters in all.
    /// </summary>
    static string NewId() => "w" + Guid.NewGuid().ToString("N").Substring(0, 10);

    /// <summary>A logged-in launch (title, then lobby).</summary>
    static Game Lobby(params (string, object)[] prefs) =>
        new Game().Prefs(new (string, object)[] { ("isLogined", 1), ("gameID", NewId()) }.Concat(prefs).ToArray()).Load(0).Load(2, 1);

    /// <summary>
    /// Types the code into coupon_input, asserting that Engine.Type returns null, then presses OK
    /// and waits 0.2 s for the reply before reading the alert text.
    /// </summary>
    static string Coupon(Game g, string code)
    {
        Assert.Null(Engine.Type("coupon_input", code));
        g.Click("setting_coupon_box_okBt").Wait(0.2f);
        return g.Text("txt_alert_message");
    }

    [Fact]
    public void M9_MissionsShowProgressAndAClaimPaysKeysUntilTheRemainderIsBelowTheGoal()
    {
        // Mission 0 has a goal of 1000, shown as 2300/1000; each paying claim subtracts one goal
        // from the counter.
        using var g = Lobby(("mission_cnt_now1", 2300), ("pvp_key", 1));
        g.Click("bt_game2");
        Assert.Equal("2300/1000", g.Text("score[0]"));
        Assert.Equal("0/5000", g.Text("score[1]"));
        Assert.True(g.Shown("mission_mark_img[0]") && !g.Shown("mission_mark_img[1]"));
        g.Click("mission_get_reward_bt[0]");
        Assert.Equal("1300/1000", g.Text("score[0]"));
        Assert.True(g.Shown("mission_mark_img[0]"));
        // The third click finds 300, which is below the goal, so it pays nothing and the mark goes
        // out; pvp_key goes from 1 to 5.
        g.Click("mission_get_reward_bt[0]").Click("mission_get_reward_bt[0]");
        Assert.Equal("300/1000", g.Text("score[0]"));
        Assert.False(g.Shown("mission_mark_img[0]"));
        Assert.Equal("5", g.SaveFile["pvp_key"]);
        Assert.Equal("300", g.SaveFile["mission_cnt_now1"]); // saved with the claim, not a second later
        Assert.Equal("false", g.SaveFile["isCompleted_Mission[0]"]);
        g.Click("window2/closeBt");
        Assert.False(g.Shown("window2") || buttonClick.bc.isWindow1Open);
        // The tap and the one-second wait are expected to add one to the counter, so the reopened
        // window reads 301.
        g.Tap().Wait(1).Click("bt_game2"); // reopened, the window shows the counter as it is now
        Assert.Equal("301/1000", g.Text("score[0]"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M9_SavedCounterMissionPaysDiamondsAndAnUnfinishedOneNothing()
    {
        using var g = Lobby(("mission_cnt_now1", 0), ("mission_cnt_now10", 1200), ("diamond", 7));
        // 1200 against a goal of 500: two claims pay and leave 200, and the third pays nothing;
        // diamonds go from 7 to 107.
        g.Click("bt_game2").Click("mission_get_reward_bt[9]").Click("mission_get_reward_bt[9]").Click("mission_get_reward_bt[9]");
        Assert.Equal("200/500", g.Text("score[9]"));
        Assert.False(g.Shown("mission_mark_img[9]"));
        // Mission 2 is unfinished, so its claim does not even create a pvp_key entry.
        g.Click("mission_get_reward_bt[2]");
        var save = g.SaveFile;
        Assert.Equal("107", save["diamond"]);
        Assert.Equal("200", save["mission_cnt_now10"]);
        Assert.False(save.ContainsKey("pvp_key"));
    }

    [Fact]
    public void M10_InfoWindowsOpenSwitchTabsAndClose()
    {
        using var g = Lobby();
        g.Click("bt_game1").Click("window1Bt2");
        Assert.True(g.Shown("window1/window_tab2") && !g.Shown("window1/window_tab1") && g.Shown("window1/window1_explain2"));
        Engine.Tap(3, 4); Engine.Frame(); // TabTextControler: the tab 3 button's collider is under the touch
        Assert.True(g.Shown("window1/window1_explain3") && !g.Shown("window1/window1_explain2"));
        Engine.Tap(0, -3); Engine.Frame(); // nothing under it
        Assert.True(g.Shown("window1/window1_explain3"));
        g.Click("window1/closeBt");
        Assert.False(g.Shown("window1") || buttonClick.bc.isWindow1Open);

        // window5 keeps the chosen sub tab across closing and reopening.
        g.Click("bt_game5").Click("tabBt2");
        Assert.True(g.Shown("tabSub_win2") && g.Shown("tabBtimg2") && !g.Shown("tabSub_win1"));
        g.Click("window5/closeBt").Click("bt_game5");
        Assert.True(g.Shown("tabSub_win2")); // the last tab stays chosen
        g.Click("window5/closeBt");
        Assert.False(g.Shown("window5"));

        // The lobby buttons take their sprites from per-language arrays: English uses button_glo,
        // and the Korean test below uses button; bt_game1 maps to [0] and bt_game11 to [9].
        Assert.Equal("button_glo[0]", lobbyButton("bt_game1").name);
        Assert.Equal("button_glo[9]", lobbyButton("bt_game11").name);
        Assert.Empty(Engine.Errors);
    }

    static Sprite lobbyButton(string name) => Engine.Find(name).GetComponent<UnityEngine.UI.Image>().sprite;

    [Fact]
    public void M10_KoreanMenuSprites()
    {
        using var g = new Game().Prefs(("isLogined", 1), ("gameID", NewId()));
        Environment.SetEnvironmentVariable("GAME_LANGUAGE", "Korean");
        g.Load(0).Load(2, 1);
        Assert.Equal("button[5]", lobbyButton("bt_game7").name);
    }

    [Theory]
    [InlineData(24, 2, false)]
    [InlineData(25, 2, true)]
    [InlineData(72, 4, false)]
    [InlineData(73, 4, true)]
    [InlineData(96, 5, false)]
    public void M10_ArrowPagesOpenOnlyFromTheirArrowLevel(int level, int page, bool opens)
    {
        // Page p opens from arrow level 24 × (p − 1) + 1, so page 2 needs 25, page 4 needs 73 and
        // page 5 needs 97; the levels 24, 72 and 96 each fall one short.
        using var g = Lobby(("allow_Lv", level));
        g.Click("bt_game3").Click("window3/window1Bt2").Click("window1Bt2_sub" + page);
        Assert.Equal(opens, g.Shown("window_tab2_sub" + page) && !g.Shown("window_tab2_sub1"));
        Assert.Equal(!opens, g.Shown("TabControler/alertMessage_window") && buttonClick.bc.alertWindow_isOpened);
        if (opens) return;
        Assert.Equal("화살 패시브를 " + (24 * (page - 1) + 1) + "이상까지 업그레이드 하세요.", g.Text("TabControler/alertMessage_window/alertMessage_message"));
        g.Click("alertMessage_okBt");
        Assert.False(g.Shown("TabControler/alertMessage_window") || buttonClick.bc.alertWindow_isOpened);
    }

    [Fact]
    public void M10_ArrowPages5To7ShowTheirOwnPageAndTheTabsResetTheSubPages()
    {
        using var g = Lobby(("allow_Lv", 145));
        g.Click("bt_game3").Click("window3/window1Bt2");
        var scroll = Engine.Find("window3/window_tab2").GetComponent<UnityEngine.UI.ScrollRect>();
        // Lists the sub pages shown at the moment, in order from 1 to 7.
        string[] shown() => Enumerable.Range(1, 7).Select(i => "window_tab2_sub" + i).Where(p => g.Shown(p)).ToArray();
        foreach (int page in new[] { 5, 6, 7 })
        {
            g.Click("window1Bt2_sub" + page);
            Assert.Equal(new[] { "window_tab2_sub" + page }, shown());
            // The scroll rect's content is switched to the page being shown.
            Assert.Equal("window_tab2_sub" + page, scroll.content.gameObject.name);
        }
        // Switching to tab 3 hides the sub-page buttons, and returning to tab 2 starts again on
        // page 1.
        g.Click("window3/window1Bt3");
        Assert.False(g.Shown("window1Bt2_sub_group"));
        g.Click("window3/window1Bt2");
        Assert.Equal(new[] { "window_tab2_sub1" }, shown());
        Assert.Equal("window_tab2_sub1", scroll.content.gameObject.name);
    }

    [Fact]
    public void M11_TwoPlayersEachInsertAndSeeBothRanksAndTheirOwn()
    {
        string a = NewId(), b = NewId();
        // The first player inserts into both rankings and is disposed, so only its server rows
        // remain when the second player queries.
        using (var first = new Game().Prefs(("isLogined", 1), ("gameID", a), ("archerPassive_Lv", 9001), ("allow_Lv", 9001)).Load(0).Load(2, 1))
            first.Click("bt_game4").Click("window4/window1Bt2").Wait(0.2f).Click("window4/window1Bt3").Wait(0.2f);
        using var g = new Game().Prefs(("isLogined", 1), ("gameID", b), ("archerPassive_Lv", 9002), ("allow_Lv", 9000)).Load(0).Load(2, 1);
        g.Click("bt_game4").Click("window4/window1Bt2").Wait(0.2f);
        // Tab 2 orders by archerPassive_Lv, putting b's 9002 above a's 9001.
        Assert.Equal(new[] { "1", b, "9002", "2", a, "9001" },
            new[] { "txt_rank_no2[0]", "txt_rank_id2[0]", "txt_rank_arhcer[0]", "txt_rank_no2[1]", "txt_rank_id2[1]", "txt_rank_arhcer[1]" }.Select(g.Text));
        Assert.Equal(new[] { "1", b, "9002" }, new[] { "txt_my_rank_no2", "txt_my_rank_id2", "txt_my_rank_money2" }.Select(g.Text));
        g.Click("window4/window1Bt3").Wait(0.2f);
        // Tab 3 orders by allow_Lv, putting a's 9001 above b's 9000, so b's own rank there is 2.
        Assert.Equal(new[] { a, "9001", b, "9000" }, new[] { "txt_rank_id3[0]", "txt_rank_money3[0]", "txt_rank_id3[1]", "txt_rank_money3[1]" }.Select(g.Text));
        Assert.Equal(new[] { "2", b, "9000" }, new[] { "txt_my_rank_no3", "txt_my_rank_id3", "txt_my_rank_money3" }.Select(g.Text));
        Assert.False(g.Shown("window_tab2") || g.Shown("myInfo2"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M11_RefusedInsertStillListsButAnEmptyMyRankReplyLeavesTheTexts()
    {
        // With an empty gameID the list still loads, but the three my-rank texts stay empty.
        using var g = Lobby(("gameID", ""));
        g.Click("bt_game4").Click("window4/window1Bt2").Wait(0.2f);
        Assert.Equal("1", g.Text("txt_rank_no2[0]"));
        Assert.NotEqual("", g.Text("txt_rank_id2[0]"));
        Assert.Equal("", g.Text("txt_my_rank_no2") + g.Text("txt_my_rank_id2") + g.Text("txt_my_rank_money2"));
    }

    [Fact]
    public void M14_SettingsSwitchMusicAndEffects()
    {
        using var g = Lobby();
        // Each on/off pair swaps which button is shown, and the state is saved as "true" or
        // "false".
        g.Click("bt_setting").Click("bgm_bt_on");
        Assert.True(SoundManager.Instance.isMute && g.Shown("bgm_bt_off") && !g.Shown("bgm_bt_on"));
        Assert.Equal("false", g.SaveFile["isBgmOn"]);
        g.Click("bgm_bt_off");
        Assert.False(SoundManager.Instance.isMute);
        Assert.Equal("true", g.SaveFile["isBgmOn"]);
        // The effect switch drives allow.aw.isPassiveOn and the isPassiveOn pref together.
        g.Click("effect_bt_on");
        Assert.False(allow.aw.isPassiveOn);
        Assert.Equal("false", g.SaveFile["isPassiveOn"]);
        g.Click("effect_bt_off");
        Assert.True(allow.aw.isPassiveOn);
        Assert.Equal("true", g.SaveFile["isPassiveOn"]);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M15_CouponsRefusedWithTheirMessages()
    {
        // player2 starts with 0 diamonds, so the 300 checked below all comes from PLAYER2DIA.
        using var g = Lobby(("gameID", "player2"), ("diamond", 0));
        g.Click("bt_setting").Click("coupon_bt");
        Assert.Equal("쿠폰번호를 입력하세요!", Coupon(g, ""));
        Assert.Equal("등록되지 않은 쿠폰입니다!", Coupon(g, "NOSUCHCODE"));
        Assert.Equal("player2 님의 쿠폰이 아닙니다.", Coupon(g, "ARCHERDIA"));
        Assert.Equal("300 diamonds for player2", Coupon(g, "PLAYER2DIA"));
        Assert.Equal("이미 사용한 쿠폰입니다!", Coupon(g, "PLAYER2DIA"));
        Assert.Equal(300, (int)GameSystem.gs.diamond);
        // When offline, the coupon is refused with the connection message and grants nothing.
        Environment.SetEnvironmentVariable("GAME_OFFLINE", "1");
        Assert.Equal("인터넷 연결 상태를 확인해 주세요.", Coupon(g, "PLAYER2FLY"));
        Assert.False(g.SaveFile.ContainsKey("isBuyed_fly"));
        g.Click("setting_coupon_box_cancleBt").Click("coupon_bt2");
        Assert.True(g.Shown("window_setting/alertMessage_window"));
    }

    [Fact]
    public void M15_EachKindOfGoodCouponGrantsWhatItSaysOnce()
    {
        // All nine set 4 counts start at 34, so one more artifact fills the set.
        var full = Enumerable.Range(0, 9).Select(i => ("artifact4_cnt[" + i + "]", (object)34)).ToArray();
        using var g = Lobby(full.Concat(new (string, object)[] { ("gameID", "tester"), ("diamond", 0), ("LongMoney", "0"), ("pet1_cnt", 8) }).ToArray());
        g.Click("bt_setting").Click("coupon_bt");
        Assert.Equal("500 diamonds added", Coupon(g, "DIA500"));
        Assert.Equal(500, (int)GameSystem.gs.diamond);
        Assert.Equal("이미 사용한 쿠폰입니다!", Coupon(g, "DIA500"));
        Coupon(g, "MONEY1M");
        // The gold coupon is checked only as a range, from one million to 1.1 million.
        Assert.InRange((long)GameSystem.gs.money, 1000000, 1100000);
        foreach (var code in new[] { "FLYUNIT", "TANKUNIT", "GIRL1UNIT", "GIRL2UNIT", "ARTSS1", "ARTS1", "PVPR111", "PVPR135", "PVPR000", "SPECIAL2", "NOADS2", "DRAGON3" })
            Coupon(g, code);
        var save = g.SaveFile;
        foreach (var unit in new[] { "fly", "tank", "girl1", "girl2" })
        {
            Assert.Equal("1", save["isBuyed_" + unit]);
            Assert.True(g.Shown("obj_" + unit));
        }
        Assert.Equal("1", save["artifact5_cnt[8]"]);
        Assert.Equal("35", save["artifact4_cnt[0]"]);
        Assert.Equal("1", save["artifact4_isMax"]); // set 4 full: its own flag, not set 5's
        Assert.False(save.TryGetValue("artifact5_isMax", out var max5) && max5 == "1");
        Assert.Equal("25", save["pvp_intNowLv1"]); // pvpr000 came last
        Assert.Equal("12000", save["arhcer_attack"]);
        Assert.Equal("1", save["isBuyed_spdEnhence"]);
        Assert.Equal("1", save["isBuyed_noads2"]);
        Assert.Equal("10", save["pet1_cnt"]); // 8 + 3, held at 10
        Assert.Equal(6500, (int)GameSystem.gs.diamond);

        Assert.True(admob.Instance.bannerView.shown);
        Coupon(g, "NOADS1");
        Assert.False(admob.Instance.bannerView.shown);
        // NOADS1 hides the banner and moves moveObj_s to a local y of -301.
        Assert.Equal(-301f, GameSystem.gs.moveObj_s.transform.localPosition.y);
        Coupon(g, "SPECIAL1");
        // SPECIAL1 sets isBuyed_autoAllow and adds 6000 diamonds, taking them from 6500 to 12500.
        Assert.Equal("1", g.SaveFile["isBuyed_autoAllow"]);
        Assert.Equal(12500, (int)GameSystem.gs.diamond);
        Assert.Empty(Engine.Errors);
    }
}
