/*
 * Drives the boss menu (scene 4) and the boss fight (scene 6) through the Game host by clicking
 * named objects, reading texts, sprites and the log, and advancing time. Each test first loads
 * scene 0 with the prefs it needs, then loads the scene under test. Menu replaces the static
 * UnityEngine.Random.rng with scripted rolls so the interstitial can be forced. Dispose restores a
 * fair generator so no test inherits another's rolls. Fight adds the prefs a fight needs and loads
 * scene 6 with a running time in seconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test and disposes it afterwards, so Dispose runs after
/// every test.
/// </summary>
public class BossTests : IDisposable
{
    /// <summary>Dice that give the integer rolls listed (then fair ones): the interstitial's one in three.</summary>
    class Rolls : System.Random
    {
        readonly Queue<int> next;
        public Rolls(params int[] rolls) { next = new Queue<int>(rolls); }
        /// <summary>
        /// Queued values are returned whatever min and max are asked for, so Rolls(1) makes the
        /// first Next(a, b) call give 1. NextDouble is not overridden, so float ranges stay fair.
        /// </summary>
        public override int Next(int min, int max) => next.Count > 0 ? next.Dequeue() : base.Next(min, max);
    }

    /// <summary>
    /// The generator is static, so without this reset a test's leftover rolls would carry into the
    /// next test.
    /// </summary>
    public void Dispose() => UnityEngine.Random.rng = new System.Random();

    /// <summary>
    /// Scene 0 loads with the old generator, so the queued rolls are drawn only from scene 4 on.
    /// </summary>
    static Game Menu(int isInapp, params int[] rolls)
    {
        var g = new Game().Prefs(("isInapp", isInapp)).Load(0);
        UnityEngine.Random.rng = new Rolls(rolls);
        return g.Load(4);
    }

    /// <summary>
    /// Reads the name of the sprite on the button's Image, which the assertions compare with names
    /// such as spr_selectBt[0].
    /// </summary>
    static string Sprite(string button) => Engine.Find(button).GetComponent<Button>().image.sprite.name;

    [Fact]
    public void B1_BossMenuShowsFloorsEntersFloor1AndExitsToTheLobby()
    {
        using var g = Menu(0, 1);
        Assert.True(SoundManager.Instance.Source("bgm_boss_menu").isPlaying);
        // With isInapp 0 and a first roll of 1, the menu shows the interstitial exactly once and
        // it is loaded again afterwards.
        Assert.Equal(1, admob.Instance.interstitial.shows);
        Assert.True(admob.Instance.interstitial.IsLoaded());
        g.Click("menu_entryBt");
        Assert.Equal(new[] { "1", "9" }, new[] { g.Text("txt_floorEntry[0]"), g.Text("txt_floorEntry[8]") });
        g.Click("bt_floorEntry[0]");
        Assert.Equal(6, g.Scene);
        Assert.False(SoundManager.Instance.Source("bgm_boss_menu").isPlaying);

        // Floor 1 moved the game to scene 6, so the menu is reloaded before its back button is
        // tested.
        g.Load(4).Click("menu_backBt");
        Assert.Equal("메인메뉴로 이동하시겠습니까?", g.Text("bt_popup_exit_txt"));
        g.Click("bt_popup_exit_ok");
        Assert.Equal(2, g.Scene);
        Assert.True(SoundManager.Instance.Source("bgm_sound_1").isPlaying);
    }

    [Fact]
    public void B1_InterstitialOnlyOnARollOfOneWhileIsInappIs0()
    {
        using (var g = Menu(0, 2))
        {
            // Rolls of 2 on the first load and 3 on the reload must both leave the interstitial
            // unshown.
            UnityEngine.Random.rng = new Rolls(3);
            g.Load(4);
            Assert.Equal(0, admob.Instance.interstitial.shows);
        }
        using var paid = Menu(1, 1);
        Assert.Equal(0, admob.Instance.interstitial.shows);
        // A paid player with a roll of 1 still gets no interstitial, and no random number is
        // logged at all.
        Assert.DoesNotContain(paid.Log, l => l.Contains("random number"));
    }

    [Fact]
    public void B1_FloorTabsClampTo1Through9AndUnlockFloorsUpToNowStage()
    {
        using var g = Menu(1);
        g.Click("menu_bt1");
        Assert.Equal(new[] { "10", "19" }, new[] { g.Text("txt_floor2Entry[0]"), g.Text("txt_floor2Entry[9]") });
        // Left from tab 1 stays at 1, which is the lower clamp.
        g.Click("bt_floor2_left");
        Assert.Equal(1, g.Script<bossMenuScene>().win_floor_now_tab2);
        Assert.Equal("spr_selectBt[0]", Sprite("bt_nowTab[0]"));

        g.Click("bt_nowTab[2]");
        // The third tab starts at floor 30. Its entry [2] (floor 32) has the unlocked sprite,
        // while entry [3] is blank and shows the locked sprite.
        Assert.Equal(new[] { "30", "32", "" }, new[] { g.Text("txt_floor2Entry[0]"), g.Text("txt_floor2Entry[2]"), g.Text("txt_floor2Entry[3]") });
        Assert.Equal(new[] { "spr_entryBt[0]", "spr_entryBt[1]" }, new[] { Sprite("bt_floor2Entry[2]"), Sprite("bt_floor2Entry[3]") });
        g.Click("bt_floor2Entry[2]").Click("bt_floor2Entry[3]");
        // The unlocked entry logs its floor, "a: 32", and the locked entry logs the message that
        // the previous stage must be cleared first.
        Assert.Equal(new[] { "a: 32", "이전 단계를 클리어 해야함." }, g.Log.Skip(g.Log.Count - 2));

        // Eight clicks from tab 1 reach tab 9, the upper bound; only tab [8] then has the selected
        // sprite, and its first entry is locked.
        for (int i = 0; i < 8; i++) g.Click("bt_floor2_right");
        Assert.Equal(9, g.Script<bossMenuScene>().win_floor_now_tab2);
        Assert.Equal(new[] { "spr_selectBt[1]", "spr_selectBt[0]" }, new[] { Sprite("bt_nowTab[7]"), Sprite("bt_nowTab[8]") });
        Assert.Equal("spr_entryBt[1]", Sprite("bt_floor2Entry[0]"));
        g.Click("bt_floorBack2");
        Assert.False(g.Shown("window_floor2"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void B1_OnlyFloor1EntersAndBackTogglesTheExitPopup()
    {
        using var g = Menu(1);
        // Floor 2 is not entered, so after 0.2 seconds the game is still in scene 4.
        g.Click("menu_entryBt").Click("bt_floorEntry[1]").Wait(0.2f);
        Assert.Equal(4, g.Scene);
        g.Back();
        Assert.False(g.Shown("window_floor1"));
        Assert.True(g.Shown("window_popup_exit"));
        g.Back();
        Assert.False(g.Shown("window_popup_exit"));
        g.Click("menu_backBt").Click("bt_popup_exit_close");
        Assert.False(g.Shown("window_popup_exit"));
        Assert.Equal(4, g.Scene);
    }

    /// <summary>
    /// The fight needs a gameID and levels for allow and archerPassive; any extra prefs from the
    /// caller are added before these.
    /// </summary>
    static Game Fight(float seconds, params (string, object)[] prefs) =>
        new Game().Prefs(prefs.Concat(new (string, object)[] { ("gameID", "boss_tester"), ("allow_Lv", 1), ("archerPassive_Lv", 1) }).ToArray())
            .Load(0).Load(6, seconds);

    static Slider Bar(string side) => Engine.Find(side + "/enery_Bar").GetComponent<Slider>();

    [Fact]
    public void B2_BossFightShowsHpPlaysFramesBothShootAndTheTimerEndsIt()
    {
        using var g = Fight(3.6f);
        Assert.Equal("(HP) 500", g.Text("txt_myHP_max"));
        var boss = Engine.Find("boss").GetComponent<SpriteRenderer>();
        Assert.Equal(new[] { "spr_stage1_enemy1[0]", "spr_stage1_enemy1[1]", "spr_stage1_enemy1[2]" }, SpriteAni.sprAni.frames.Select(f => f.name));
        var shown = new HashSet<string>();
        // Fifteen steps of 1/30 second cover half a second, long enough for all three boss frames
        // to appear.
        for (int i = 0; i < 15; i++) { g.Wait(1 / 30f); shown.Add(boss.sprite.name); }
        Assert.Equal(3, shown.Count);
        Assert.True(g.Shown("imageAllow(Clone)") && g.Shown("imageAllow_pvp(Clone)"));
        Assert.True(Bar("me_attacked").value < 1 && Bar("enemy_attacked").value < 1);
        Assert.Equal("16", g.Text("allow_boss/timer"));

        // Together with the theory below, this shows the timer ends between 19.7 and 21.2 seconds:
        // it reads 16 at 3.6 seconds and is over after 3.6 + 17.5.
        g.Wait(17.5f);
        Assert.True(allow_boss.isGameover);
        Assert.Contains("Timer Over", g.Log);
        // Once the fight is over, the timer text reads 20 again.
        Assert.Equal("20", g.Text("allow_boss/timer"));
        Assert.True(g.Shown("RewardWindow"));
        Assert.Empty(Engine.Errors);
    }

    [Theory]
    [InlineData(0.5f, 0.5f, "pvp_draw_window", "+0점")]
    [InlineData(0.9f, 0.5f, "pvp_win_window", "+5점")]
    [InlineData(0.5f, 0.9f, "pvp_lose_window", "-5점")]
    public void B2_TimerEndComparesTheHpBars(float me, float enemy, string window, string score)
    {
        using var g = Fight(19.7f);
        Assert.False(allow_boss.isGameover);
        allow_pvp.TimerCnt = 100; // the PvP frame's own match (PvpScene starts it) must not decide here
        // Equal bars (0.5 and 0.5) draw for +0; a fuller own bar (0.9 against 0.5) wins +5; the
        // reverse loses 5.
        Bar("me_attacked").value = me;
        Bar("enemy_attacked").value = enemy;
        g.Wait(1.5f);
        Assert.True(g.Shown(window));
        Assert.Equal(score, g.Text("gameRewardScore"));
        Assert.True(g.Shown("pvp_quit_bt"));
        // Both frames run timers, yet the end is logged exactly once.
        Assert.Equal(1, g.Log.Count(l => l == "Timer Over"));
        Assert.Equal(window == "pvp_draw_window", g.Log.Contains("draw setMyinfo")); // a win or a loss uploads from its own side
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void B2_HpCountsArtifactsAndBossHpRisesByStage()
    {
        // With a max HP of 1000 and these artifact counts, the shown HP is 1560, compared with 500
        // without them.
        using var g = Fight(0.2f, ("arhcer_HP_max", 1000f), ("artifact2_cnt[5]", 1), ("artifact1_cnt[3]", 2));
        Assert.Equal("(HP) 1560", g.Text("txt_myHP_max"));
        var info = g.Script<bossInfo>();
        Assert.Equal(new[] { 200, 1850 }, new[] { info.stage1_enemyLv_hp[0], info.stage1_enemyLv_hp[11] });
        // A stage value of 3 raises the first level's HP from 200 to 600, and a later call with 2
        // and 13 sets it to 300. Both calls give a two-frame animation.
        info.setEnemy(false, 3, 3);
        Assert.Equal(600, info.stage1_enemyLv_hp[0]);
        Assert.Equal(2, SpriteAni.sprAni.frames.Length);
        info.setEnemy(false, 2, 13);
        Assert.Equal(300, info.stage1_enemyLv_hp[0]);
        Assert.Equal(2, SpriteAni.sprAni.frames.Length);
    }
}
