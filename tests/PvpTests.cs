/*
 * Each test starts its own server, so the only stored players are the seeded computer opponents
 * and whatever the test uploads. The player is always "alice" with one PvP key unless a test
 * passes other prefs. Enter runs the title briefly and then the PvP scene for a second. Tests read
 * the energy sliders, on-screen texts and the save file, and some write ObscuredPrefs or PvpScene
 * fields directly to force an outcome.
 */
using System;
using System.Linq;
using System.Net.Http;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PvpTests : IDisposable
{
    // Each test meets a server of its own: only the seeded computer opponents are stored.
    readonly GameServer server = GameServer.Start();
    /// <summary>
    /// xUnit creates a new PvpTests instance for each test, so every test's server is disposed when
    /// that test ends.
    /// </summary>
    public void Dispose() => server.Dispose();

    Game New(params (string key, object value)[] prefs)
    {
        var g = new Game().Prefs(new (string, object)[] { ("isLogined", 1), ("gameID", "alice"), ("pvp_key", 1) }.Concat(prefs).ToArray());
        // This must come after new Game(), because the Game constructor points GAME_SERVER at the
        // server shared by the whole run.
        Environment.SetEnvironmentVariable("GAME_SERVER", server.BaseUrl);
        return g;
    }

    // The title (its persistent sound manager, the seeded prefs), then PvP as the lobby loads it.
    static Game Enter(Game g) => g.Load(0, 0.1f).Load(3, 1);

    /// <summary>
    /// The slider value of the archer's energy bar, where 1 means full.
    /// </summary>
    static float Bar(string archer) => Engine.Find(archer + "/enery_Bar").GetComponent<Slider>().value;
    /// <summary>
    /// Matches "object: text" lines from the engine's screen listing.
    /// </summary>
    static bool OnScreen(string line) => Engine.Screen().Contains(line);

    // Stores a player's PvP point as a finished match would have uploaded it.
    void Upload(string id, int point) => new HttpClient().GetStringAsync(server.BaseUrl + "/archer_allow_rank_myPvpInfoSetInsert4.php?id="
        + id + "&pvp_point=" + point + "&Key=" + buttonClick.getMD5(id + point)).Wait();

    [Fact]
    public void P1_BothArchersShootAndAWinPaysPointsAndDiamondsThatTheServerKeeps()
    {
        // An attack of 100 is enough to beat the seeded 500 HP opponent within 9 s.
        using var g = Enter(New(("diamond", 10), ("arhcer_attack", 100)));
        Assert.Equal("cpu_rookie", g.Text("enemyId"));
        Assert.Equal("500 (HP)", g.Text("txt_enemy_hp"));
        Assert.Equal("(6위)", g.Text("txt_my_rank"));
        g.Wait(3);
        Assert.True(Bar("archer_me") < 1 && Bar("archer_enemy") < 1);
        g.Wait(6);
        Assert.True(g.Shown("pvp_win_window") && g.Shown("pvp_go_bt") && g.Shown("pvp_quit_bt"));
        // A win between equal degrees pays 5 points and 3 diamonds, so 10 diamonds become 13.
        Assert.Equal("+5점", g.Text("gameRewardScore"));
        Assert.Equal("+3개", g.Text("gameRewardDia"));
        Assert.Equal("5", g.SaveFile["myInfo_PVPpoint"]);
        Assert.Equal("13", g.SaveFile["diamond"]);
        Assert.Equal("5", g.Text("txt_my_rank_point"));
        // Uploading 5 points lifts the player from 6th to 5th place.
        Assert.Equal("(5위)", g.Text("txt_my_rank"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void P2_GoSpendsAKeyOfflineOrWithoutKeysABoxOpensAndQuitReturnsToTheLobby()
    {
        using var g = Enter(New(("arhcer_attack", 100)));
        g.Wait(9).Click("pvp_go_bt").Wait(0.2f);
        // Go spends the single key, so the count drops from 1 to 0.
        Assert.Equal("0", g.SaveFile["pvp_key"]);
        Assert.False(g.Shown("pvp_go_bt") || g.Shown("pvp_win_window"));
        // Raising the enemy's attack makes the next match a loss.
        g.Script<PvpScene>().enemyInfo_PVPattack = 1000;
        g.Wait(5);
        Assert.True(g.Shown("pvp_lose_window"));
        Assert.Equal("-5점", g.Text("gameRewardScore"));
        // The loss takes away the 5 points won earlier: 5 - 5 = 0.
        Assert.Equal("0", g.SaveFile["myInfo_PVPpoint"]);
        Environment.SetEnvironmentVariable("GAME_OFFLINE", "1");
        g.Click("pvp_go_bt");
        // While GAME_OFFLINE is set, go shows the internet box, and the key box is not shown even
        // though there are no keys.
        Assert.True(g.Shown("pvp_box_internet") && !g.Shown("pvp_box_key"));
        Environment.SetEnvironmentVariable("GAME_OFFLINE", null);
        g.Click("pvp_go_bt");
        Assert.True(g.Shown("pvp_box_key") && !g.Shown("pvp_box_internet") && g.Shown("pvp_lose_window"));
        g.Click("pvp_quit_bt");
        Assert.Equal(2, g.Scene);
        // The persistent sound manager created on the title resumes the lobby music when play
        // returns to the lobby.
        Assert.True(SoundManager.Instance.Source("bgm_sound_1").isPlaying);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void P2_OfflineTheInternetBoxShowsAndOnlyTheExitPopupLeads()
    {
        using var g = New();
        Environment.SetEnvironmentVariable("GAME_OFFLINE", "1");
        Enter(g).Wait(3);
        Assert.True(g.Shown("pvp_box_internet"));
        Assert.Equal(("", ""), (g.Text("timer"), g.Text("enemyId")));
        g.Back();
        Assert.True(g.Shown("window_popup_exit"));
        g.Click("bt_popup_exit_close").Back().Click("bt_popup_exit_ok");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void P2_HomeLeavesAMatchOnlyOnceItsTimerIsBelow17()
    {
        using var g = Enter(New());
        g.Click("pvp_move_home_bt5");
        Assert.Equal(3, g.Scene);
        // Straight after entry the home button keeps the match (scene 3). Four seconds later it
        // returns to the lobby.
        g.Wait(4).Click("pvp_move_home_bt5");
        Assert.Equal(2, g.Scene);
    }

    [Fact]
    public void P3_InfoWindowsTheRankListAndTheRewardPaidOnce()
    {
        using var g = Enter(New(("diamond", 10)));
        g.Click("pvp_grade_info_bt1").Click("pvp_rule_info_bt2");
        // Opening the rule window while the grade window is open does nothing, so only one info
        // window is shown at a time.
        Assert.True(g.Shown("pvp_grade_info_window1") && !g.Shown("pvp_rule_info_window2"));
        g.Click("pvp_grade_close_bt1").Click("pvp_rule_info_bt2");
        Assert.True(g.Shown("pvp_rule_info_window2") && !g.Shown("pvp_grade_info_window1"));
        g.Click("pvp_rule_close_bt2").Click("pvp_reward_info_bt4").Wait(0.2f);
        Assert.False(g.Shown("alertMessage_window"));
        // Before any PvP point has been uploaded, the reward button shows no alert and pays
        // nothing.
        Assert.Equal("10", g.SaveFile["diamond"]);

        Upload("alice", 420);
        g.Click("pvp_reward_close_bt4").Click("pvp_rank_info_bt3").Wait(0.2f);
        Assert.Equal(new[] { "1", "cpu_master", "16", "1600" }, new[] { "no", "id", "mark", "point" }.Select(f => g.Text("txt_rank_" + f + "_[0]")));
        Assert.Equal(new[] { "4", "alice", "5", "420" }, new[] { "no", "id", "mark", "point" }.Select(f => g.Text("txt_rank_" + f + "_[3]")));
        // 420 points put alice 4th, behind the three seeded players, both in the list and in the
        // my-rank line.
        Assert.Equal(new[] { "4", "alice", "5", "420" }, new[] { "no", "id", "mark", "point" }.Select(f => g.Text("txt_my_rank_" + f + "_")));
        g.Click("pvp_rank_close_bt3").Click("pvp_reward_info_bt4").Wait(0.2f);
        Assert.EndsWith("+보석 500개", g.Text("alertMessage_message"));
        Assert.Equal("510", g.SaveFile["diamond"]);
        g.Click("alertMessage_okBt").Click("pvp_reward_close_bt4").Click("pvp_reward_info_bt4").Wait(0.2f);
        Assert.Equal("PVP 보상을 이미 받으셨습니다.", g.Text("alertMessage_message"));
        // The second press shows a notice but leaves the diamonds at 10 + 500 = 510.
        Assert.Equal("510", g.SaveFile["diamond"]);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void P3_AutoRematchOnlyWithThePvpPass()
    {
        using (var g = Enter(New()))
            Assert.Equal("pvp_auto_bt is not interactable", Engine.Click("pvp_auto_bt"));
        using var paid = Enter(New(("isBuyed_pvp1", 1), ("pvp_key", 2), ("arhcer_attack", 100)));
        paid.Wait(9);
        Assert.Equal("1", paid.SaveFile["pvp_key"]);
        Assert.False(paid.Shown("pvp_go_bt"));
        paid.Click("pvp_auto_bt").Wait(9);
        Assert.True(paid.Shown("pvp_go_bt") && paid.Shown("pvp_win_window"));
        // Auto rematch ran another match, and go came back without spending a key.
        Assert.Equal("1", paid.SaveFile["pvp_key"]);
    }

    [Fact]
    public void PointsAndDiamondsFollowTheDegreeDifference()
    {
        using var g = Enter(New());
        var won = g.Script<enemy_attacked>();
        var lost = g.Script<me_attacked>();
        // Each row is (my degree, enemy degree, win, points, diamonds). For example, (3, 5, true)
        // pays +7 points and 5 diamonds, while (3, 7, false) costs only 1 point.
        foreach (var (my, enemy, win, points, diamonds) in new[] {
            (3, 3, true, 5, 3), (3, 5, true, 7, 5), (4, 3, true, 4, 1), (7, 3, true, 1, 1),
            (3, 3, false, -5, 0), (3, 5, false, -3, 0), (3, 7, false, -1, 0), (4, 3, false, -6, 0) })
        {
            ObscuredPrefs.SetInt("myInfo_PVPdegree", my);
            ObscuredPrefs.SetInt("enemyInfo_PVPdegree", enemy);
            ObscuredPrefs.SetInt("myInfo_PVPpoint", 300);
            ObscuredPrefs.SetInt("diamond", 0);
            // The checks run right after StartCoroutine, which runs a coroutine up to its first
            // yield, so the texts and prefs must already be set by then.
            if (win) won.StartCoroutine(won.setMyinfo()); else lost.StartCoroutine(lost.setMyinfo());
            // The format "+0;-0" writes the sign either way, for example +5 or -5.
            Assert.Equal(points.ToString("+0;-0") + "점", g.Text("gameRewardScore"));
            Assert.Equal("+" + diamonds + "개", g.Text("gameRewardDia"));
            Assert.Equal(300 + points, (int)ObscuredPrefs.GetInt("myInfo_PVPpoint"));
            Assert.Equal(diamonds, (int)ObscuredPrefs.GetInt("diamond"));
        }
    }

    [Fact]
    public void DodgedArrowsOrADefenceAboveTheAttackLeaveTheBarsFull()
    {
        using var g = Enter(New(("arhcer_atk_avoid", 100)));
        // A defence of 1000 is above the attack, so enemy hits deal 0, and an avoid value of 100
        // makes every arrow aimed at me a dodge.
        g.Script<PvpScene>().enemyInfo_PVPdef = 1000;
        g.Wait(2.6f);
        Assert.True(OnScreen("hit_text_me(Clone): 회피!") && OnScreen("hit_text_enemy(Clone): -0"));
        Assert.Equal((1f, 1f), (Bar("archer_me"), Bar("archer_enemy")));
    }

    [Fact]
    public void TheTimerEndsAMatchADrawOnEqualBarsElseTheFullerBarWins()
    {
        using (var g = Enter(New(("diamond", 10))).Wait(20))
        {
            Assert.True(g.Shown("pvp_draw_window") && g.Shown("pvp_go_bt"));
            Assert.Equal(("+0점", "+0개"), (g.Text("gameRewardScore"), g.Text("gameRewardDia")));
            // A draw pays nothing and leaves the point and diamond prefs as they were.
            Assert.Equal(("0", "10"), (g.SaveFile["myInfo_PVPpoint"], g.SaveFile["diamond"]));
            Assert.Equal("20", g.Text("timer"));
        }
        using var tough = Enter(New(("isBuyed_pvp1", 1), ("pvp_key", 3)));
        // A huge enemy HP keeps the enemy's bar fuller, so the timer ends the match as a loss.
        tough.Script<PvpScene>().enemyInfo_PVPhp = 100000;
        tough.Wait(22); // the lost side's upload alone starts the automatic rematch
        Assert.Equal(new[] { "Timer Over", "setMyinfo", "pvp go!" }, tough.Log.Where(l => l is "Timer Over" or "setMyinfo" or "draw setMyinfo" or "pvp go!"));
        // The rematch spends one key (3 to 2), and the shown reward stays -5 from the loss.
        Assert.Equal(("2", "-5점"), (tough.SaveFile["pvp_key"], tough.Script<PvpScene>().gameRewardScore.text));
    }

    [Fact]
    public void TheTopThreeGetTheRankReward()
    {
        using var g = Enter(New(("diamond", 0)));
        Upload("alice", 5000);
        g.Click("pvp_reward_info_bt4").Wait(0.2f);
        Assert.Contains("PVP 1위 보상", g.Text("alertMessage_message"));
        // 5000 points puts alice in first place, and the rank reward raises the diamonds from 0 to
        // 30000.
        Assert.Equal("30000", g.SaveFile["diamond"]);
    }

    [Fact]
    public void AnEmptyOrFailedReplyStartsNoMatchShowsTheInternetBoxAndLeavesMyRankLine()
    {
        using var g = Enter(New(("gameID", "")));
        Assert.True(g.Shown("pvp_box_internet"));
        Assert.Empty(Engine.Errors);
        Assert.Equal("", g.Text("timer"));
        // No match started, so no PvP point was ever saved.
        Assert.False(g.SaveFile.ContainsKey("myInfo_PVPpoint"));
        g.Click("pvp_rank_info_bt3").Wait(0.2f);
        Assert.Equal("cpu_master", g.Text("txt_rank_id_[0]"));
        Assert.Equal("", g.Text("txt_my_rank_id_"));
        // Port 1 refuses connections, so the request fails outright.
        Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:1");
        var pvp = g.Script<PvpScene>();
        pvp.StartCoroutine(pvp.get_enemyInfo(1));
        g.Wait(0.2f);
        // The failed request must not log an error from get_enemyInfo, and the texts stay empty.
        Assert.DoesNotContain(Engine.Errors, e => e.Contains("get_enemyInfo"));
        Assert.Equal(("", ""), (g.Text("timer"), g.Text("enemyId")));
    }
}
