/*
 * Each test starts a logged-in player through the title and then the lobby, which runs for one
 * second. A random gameID keeps rank entries on the shared server from colliding, and
 * critical_prob 0 keeps payouts exact. Extra prefs are appended after the defaults, so a test can
 * add to them or override one such as critical_prob. Assertions read live state through static
 * singletons such as GameSystem.gs, allow.aw, target.tg and buttonClick.bc, and compare it with
 * on-screen texts and the written save file.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LobbyTests
{
    /// <summary>A logged-in launch (title, then lobby); no critical hits unless a test asks.</summary>
    static Game Lobby(params (string, object)[] prefs) =>
        new Game().Prefs(new (string, object)[] { ("isLogined", 1), ("gameID", "p" + Guid.NewGuid().ToString("N").Substring(0, 10)), ("critical_prob", 0) }
            .Concat(prefs).ToArray()).Load(0).Load(2, 1);

    /// <summary>
    /// The money held live in memory, which the save file only shows after a save has been written.
    /// </summary>
    static long Money => GameSystem.gs.money;

    [Fact]
    public void M1_LobbyStartShowsTheHudLayoutMissionMarkAndOneOffer()
    {
        using var g = Lobby(("LongMoney", "1234567"), ("diamond", 5000), ("isBuyed_noads1", 1), ("mission_cnt_now1", 1000));
        // Money and diamonds are shown with thousands separators.
        Assert.Equal("1,234,567", g.Text("moneyObj"));
        Assert.Equal("5,000", g.Text("diaObj"));
        Assert.Equal(-301f, GameSystem.gs.moveObj_s.transform.localPosition.y);
        Assert.True(g.Shown("noads_bt") && !g.Shown("noads_bt2"));
        // A mission counter already at 1000 marks mission 0 completed during lobby start, and the
        // flag is saved as the text "true".
        Assert.Equal("true", g.SaveFile["isCompleted_Mission[0]"]);
        Assert.True(g.Shown("alert_mark2"));
        Assert.True(g.Shown("package_win1"));
        // Showing the first package offer rewrites isPackagePopupFirst to 0.
        Assert.Equal("0", g.SaveFile["isPackagePopupFirst"]);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M2_TapFiresAnArrowThatHitsTheTargetAndPays()
    {
        using var g = Lobby(("allow_Lv", 3), ("archerPassive_Lv", 2));
        Assert.Equal("0", g.Text("moneyObj"));
        g.Tap();
        // Just after the tap the arrow is near x -6. Precision 0 compares whole numbers only.
        Assert.Equal(-6f, Engine.Find("imageAllow(Clone)").transform.position.x, 0);
        Assert.Equal(1, (int)GameSystem.gs.mission_cnt_now1);
        Assert.Equal(1, (int)GameSystem.gs.mission_cnt_now2);
        g.Wait(2.8f);
        Assert.Equal(22, Money); // 3 × 6 + ceil(18 × 20 %)
        Assert.Equal("22", Engine.Find("imageTargetText(Clone)").GetComponent<TextMesh>().text);
        g.Wait(0.7f);
        Assert.Null(Engine.Find("imageAllow(Clone)")); // gone past x 7
        Assert.Equal("22", g.SaveFile["LongMoney"]);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M2_ATapBesideAHeldFingerFiresOneArrowAndCountsOnce()
    {
        using var g = Lobby();
        Engine.fingersHeld = 1;
        g.Tap();
        // With one finger already held, the tap still produces exactly one arrow: index 1, and
        // each counter rises by one.
        Assert.Equal(1, allow.aw.index);
        Assert.Equal(1, (int)GameSystem.gs.mission_cnt_now1);
        Assert.Equal(1, (int)GameSystem.gs.mission_cnt_now2);
    }

    [Fact]
    public void M2_CriticalHitAddsCriticalDamagePercentRoundedUp()
    {
        using var g = Lobby(("critical_prob", 100), ("critical_damage", 250));
        g.Tap().Wait(2.8f);
        Assert.Equal(25, Money); // 7 + ceil(7 × 250 %)
        Assert.Equal("25\n CRITICAL", Engine.Find("imageTargetText(Clone)").GetComponent<TextMesh>().text);
    }

    [Fact]
    public void M2_FeverPaysFiveTimesAndItsGoldShowsInTheSharedAlert()
    {
        using var g = Lobby(("fivertime", 1f), ("fiverCastTime", 5), ("isBuyed_noads2", 1));
        g.Wait(3);
        Assert.True(FiverTime_controler.fiver.isFiverTimeNow);
        g.Tap().Wait(2.9f);
        // With no critical hits a base hit of 7 pays five times during the fever: 7 × 5 = 35.
        Assert.Equal(35, Money);
        g.Wait(2);
        Assert.Contains("56000", g.Text("alertMessage_message2"));
        Assert.True(buttonClick.bc.alertWindow_isOpened);
        g.Click("alertMessage_okBt2");
        // The OK button closes the second alert window and also clears the shared
        // alertWindow_isOpened flag.
        Assert.False(g.Shown("alertMessage_window2") || buttonClick.bc.alertWindow_isOpened);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M3_AutomaticArrowsPayWithoutTaps()
    {
        using var g = Lobby();
        g.Wait(12);
        // Twelve seconds without taps give two automatic hits at 7 each, so 2 × 7 = 14.
        Assert.Equal(2, target.tg.cnt);
        Assert.Equal(14, Money);
    }

    [Theory]
    [InlineData("isBuyed_fly", 1014)]   // 7 + 7 critical damage + 1000 × fly_Lv, every 0.5 s
    [InlineData("isBuyed_tank", 514)]   // 7 + 7 + 500 × tank_Lv, every second
    [InlineData("isBuyed_girl1", 100000)] // gold every second
    public void M3_UnitsOwnedByKeyPay(string key, int each)
    {
        using var g = Lobby((key, 1));
        g.Wait(2);
        Assert.True(Money >= 2 * each);
        // A remainder of 0 shows that every payment was a whole multiple of the unit's payout. The
        // lower bound asks for at least two payouts within 2 s.
        Assert.Equal(0, Money % each);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M3_Girl2MultipliesAndAutoAllowShootsEightTimesASecond()
    {
        using var g = Lobby(("isBuyed_girl2", 1), ("isBuyed_autoAllow", 1));
        int before = allow.aw.index;
        g.Wait(1);
        // Seven or eight shots are accepted, to allow for frame boundaries within the one second.
        Assert.InRange(allow.aw.index - before, 7, 8);
        g.Wait(2.2f);
        Assert.True(target.tg.cnt > 0);
        // Every hit pays exactly 700, so the money equals 700 times the hit count.
        Assert.Equal(700L * target.tg.cnt, Money);
    }

    [Fact]
    public void M4_MenuOpensWindowsTheirClosesAndBackCloseThem()
    {
        using var g = Lobby();
        // The button numbers do not match the window numbers: bt_game7 opens window6 and bt_game8
        // opens window7. isWindow1Open is the single flag shared by all of these windows.
        foreach (var (button, window) in new[] { ("bt_game1", "window1"), ("bt_game2", "window2"), ("bt_game3", "window3"), ("bt_game4", "window4"),
                                                 ("bt_game5", "window5"), ("bt_game7", "window6"), ("bt_game8", "window7") })
        {
            g.Click(button);
            Assert.True(g.Shown(window) && buttonClick.bc.isWindow1Open);
            g.Back();
            Assert.False(g.Shown(window) || buttonClick.bc.isWindow1Open);
            Assert.False(g.Shown("window_popup_exit"));
        }
        g.Click("bt_game9").Click("window_upgrade/closeBt");
        Assert.False(g.Shown("window_upgrade"));
        g.Click("bt_setting").Click("window_setting/closeBt");
        Assert.False(g.Shown("window_setting"));
        // With no window left open, Back opens the exit popup. A second Back closes it, and so
        // does its close button.
        g.Back();
        Assert.True(g.Shown("window_popup_exit"));
        g.Back();
        Assert.False(g.Shown("window_popup_exit"));
        g.Back().Click("bt_popup_exit_close");
        Assert.False(g.Shown("window_popup_exit"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M4_ExitOkUploadsTheMoneyRankAndQuits()
    {
        using var g = Lobby(("LongMoney", "4321"));
        g.Back().Click("bt_popup_exit_ok");
        Assert.True(Engine.QuitRequested);
        string id = PlayerPrefs.GetString("gameID");
        // Quitting uploads the money rank. The rank query for this id returns a line that ends in
        // ",id,money".
        Assert.EndsWith("," + id + ",4321", new WWW("http://x/allow_my_rank_select.php?id=" + id).text);
    }

    [Fact]
    public void M4_PvpAndBossButtonsLoadTheirScenes()
    {
        // Scene 3 is loaded by the PvP button and scene 4 by the boss button.
        using (var g = Lobby()) Assert.Equal(3, g.Click("bt_game10").Scene);
        using var boss = Lobby();
        Assert.Equal(4, boss.Click("bt_game11").Scene);
    }

    [Fact]
    public void RankTab1_ListsTheMoneyRankingAndMyLine_AnEmptyReplyLeavesMyTexts()
    {
        using (var g = Lobby(("LongMoney", "9000000000")))
        {
            string id = PlayerPrefs.GetString("gameID");
            g.Click("bt_game4").Wait(0.5f);
            Assert.Equal(new[] { "1", id, "9000000000" }, new[] { g.Text("txt_rank_no[0]"), g.Text("txt_rank_id[0]"), g.Text("txt_rank_money[0]") });
            Assert.Equal("cpu_master", g.Text("txt_rank_id[1]"));
            Assert.Equal(new[] { "1", id, "9000000000" }, new[] { g.Text("txt_my_rank_no"), g.Text("txt_my_rank_id"), g.Text("txt_my_rank_money") });
        }
        using var nobody = Lobby(("gameID", ""));
        nobody.Click("bt_game4").Wait(0.5f);
        // With an empty gameID the reply holds no line for this player, so the my-rank texts stay
        // empty while the shared list still fills.
        Assert.Equal("", nobody.Text("txt_my_rank_no"));
        Assert.NotEqual("", nobody.Text("txt_rank_id[0]"));
        Assert.Empty(Engine.Errors);
    }
}
