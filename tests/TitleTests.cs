/*
 * Checks the title scene: the first launch seeds save-file defaults and starts the music, the
 * language and store version come from environment variables, a newer store version opens the
 * update window, and a tap on the background moves to scene 2 only when logged in, current and
 * online. Each test builds a Game, seeds prefs, loads scene 0 and then reads SaveFile, Log, shown
 * texts and Engine.Errors.
 */
using System;
using UnityEngine;
using Xunit;

public class TitleTests
{
    [Fact]
    public void T1_LaunchSeedsPrefsPlaysMusicAndShowsEnglishTexts()
    {
        // A money pref of -500 is expected to reappear as LongMoney "500", together with the other
        // defaults asserted below.
        using var g = new Game().Prefs(("money", -500));
        g.Load(0, 1);
        var save = g.SaveFile;
        Assert.Equal("1", save["allow_Lv"]);
        Assert.Equal("500", save["arhcer_HP_max"]);
        Assert.Equal("true", save["isBgmOn"]);
        Assert.Equal("89", save["nowStoreVer"]);
        Assert.Equal("1", save["isPackagePopupFirst"]);
        Assert.Equal("500", save["LongMoney"]);
        Assert.True(SA.Analytics.Google.Manager.tracking);
        Assert.True(SoundManager.Instance.Source("bgm_sound_1").isPlaying);
        Assert.Equal("Touch screen to start the game.", g.Text("txt_text1"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void T1_MoneyMigratesOnlyOnce()
    {
        using (var g = new Game().Prefs(("money", 300))) { g.Load(0); Assert.Equal("300", g.SaveFile["LongMoney"]); }
        // With chkMoney set, the migration counts as done, so the stored LongMoney "42" survives
        // and the money value 300 is not copied again.
        using var again = new Game().Prefs(("money", 300), ("chkMoney", 1), ("LongMoney", "42"));
        again.Load(0);
        Assert.Equal("42", again.SaveFile["LongMoney"]);
    }

    [Fact]
    public void T1_KoreanHidesTheEnglishTexts()
    {
        using var g = new Game();
        Environment.SetEnvironmentVariable("GAME_LANGUAGE", "Korean");
        g.Load(0, 1);
        Assert.False(g.Shown("txt_text1"));
    }

    [Fact]
    public void T2_NewerStoreVersionShowsTheUpdateWindowAndItsButtonOpensTheStore()
    {
        using var g = new Game();
        // 90 is above the nowStoreVer of 89 asserted in the launch test, which opens the update
        // window; setting it back to 89 lets the check button close it.
        Environment.SetEnvironmentVariable("GAME_STORE_VERSION", "90");
        g.Load(0, 1);
        Assert.True(g.Shown("inter_update_window"));
        g.Click("inter_update_okBt");
        Assert.Contains(g.Log, l => l.StartsWith("OpenURL: https://play.google.com/store/apps/details?id="));
        Environment.SetEnvironmentVariable("GAME_STORE_VERSION", "89");
        g.Click("inter_chk_okBt");
        Assert.False(g.Shown("inter_update_window"));
    }

    [Fact]
    public void T3_TapLoadsTheLobbyOnceLoggedIn()
    {
        using var logged = new Game().Prefs(("isLogined", 1));
        logged.Load(0, 1).Click("obj_bg").Wait(0.5f);
        Assert.Equal(2, logged.Scene);
    }

    [Fact]
    public void T3_OutdatedOfflineOrFailedTapStays()
    {
        using var g = new Game();
        Environment.SetEnvironmentVariable("GAME_STORE_VERSION", "90");
        g.Load(0, 1).Click("obj_bg").Wait(0.5f);
        Assert.Equal(0, g.Scene);
        Environment.SetEnvironmentVariable("GAME_STORE_VERSION", null);
        Environment.SetEnvironmentVariable("GAME_OFFLINE", "1");
        // The version checks are counted before the offline tap, so the later equality shows that
        // an offline tap stops before calling chkStoreVersion.
        int checks = g.Log.FindAll(l => l == "chkStoreVersion()").Count;
        g.Click("obj_bg").Wait(0.5f);
        Assert.Equal(0, g.Scene);
        Assert.Equal(checks, g.Log.FindAll(l => l == "chkStoreVersion()").Count);
        Environment.SetEnvironmentVariable("GAME_OFFLINE", null);
        // Port 1 on the loopback address refuses the connection, so the tap is expected to log the
        // connection message and stay on scene 0.
        Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:1");
        g.Click("obj_bg").Wait(0.5f);
        Assert.Equal(0, g.Scene);
        Assert.Contains("인터넷 연결 상태를 확인해 주세요.", g.Log);
        Assert.Empty(Engine.Errors);
    }
}
