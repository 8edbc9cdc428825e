/*
 * Each test goes from the title (scene 0) to login (scene 1) by clicking the background, types a
 * name into gameIdText and presses bt_login. Names come from a Guid so that they stay unique on
 * the server that all launches share.
 */
using System;
using UnityEngine;
using Xunit;

public class LoginTests
{
    static string NewName() => "p" + Guid.NewGuid().ToString("N").Substring(0, 10);

    static Game AtLogin() => new Game().Load(0).Click("obj_bg").Wait(0.5f);

    static void LogIn(Game g, string name)
    {
        // Engine.Type, like Engine.Click, returns null when it succeeds.
        Assert.Null(Engine.Type("gameIdText", name));
        g.Click("bt_login").Wait(0.5f);
    }

    [Fact]
    public void L1_NewNicknameLogsInAndOpensTheLobby()
    {
        using var g = AtLogin();
        Assert.Equal(1, g.Scene);
        string name = NewName();
        LogIn(g, name);
        Assert.Equal(2, g.Scene);
        Assert.Equal("1", g.SaveFile["isLogined"]);
        Assert.Equal(name, g.SaveFile["gameID"]);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void L1_TakenOrEmptyNicknameStaysOnLogin()
    {
        string name = NewName();
        // The first launch registers the name, so the second launch finds it already taken.
        using (var first = AtLogin()) LogIn(first, name);
        using var g = AtLogin();
        LogIn(g, name);
        Assert.Equal(1, g.Scene);
        // The expected messages are matched as whole lines of Log.
        Assert.Contains("중복된 닉네임입니다!", g.Log);
        LogIn(g, "");
        Assert.Equal(1, g.Scene);
        Assert.Contains("닉네임을 입력하세요", g.Log);
        // isLogined is never written after a failed login.
        Assert.False(PlayerPrefs.HasKey("isLogined"));
    }

    [Fact]
    public void L1_LoggedInPlayerLandingOnLoginGoesOnToTheLobby()
    {
        using var g = new Game().Prefs(("isLogined", 1)).Load(0).Load(1);
        Assert.Equal(2, g.Scene);
    }
}
