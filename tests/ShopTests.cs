/*
 * Each test starts a logged-in player in the lobby with autoAllow_time 1000, so automatic arrows
 * cannot change the money during a test. Video ads play through Advertisement, whose next outcome
 * a test can queue. Purchases go through Billing.Store, which fails unless a PaidAnswers scope is
 * open. Fever and potions are driven through FiverTime_controler.fiver. Most results are checked
 * as the text of the second alert and as values in the save file.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class ShopTests
{
    /// <summary>A logged-in launch (title, then lobby), with no automatic arrows to change the money.</summary>
    static Game Lobby(params (string, object)[] prefs) =>
        new Game().Prefs(new (string, object)[] { ("isLogined", 1), ("gameID", "s" + Guid.NewGuid().ToString("N").Substring(0, 10)), ("autoAllow_time", 1000f) }
            .Concat(prefs).ToArray()).Load(0).Load(2, 1);

    static FiverTime_controler Fever => FiverTime_controler.fiver;
    static long Money => GameSystem.gs.money;
    /// <summary>
    /// Reads the second alert's message directly, whether or not its window is showing.
    /// </summary>
    static string Notice => buttonClick.bc.alertMessage_message2.text;

    [Fact]
    public void M12_FreeGemsVideoPays2AndRaisesTheCountersItsOtherButtonShowsANoticeAndTheShopsVideoPays50()
    {
        using var g = Lobby();
        g.Click("bt_game7").Click("unityadsBt");
        Assert.True(g.Shown("window6/alertMessage_window"));
        g.Click("alertMessage_okBt").Wait(1);
        // Confirming the free-gems video pays 2 diamonds and raises mission counter 6 and the
        // video count by one each.
        Assert.Equal("2", g.SaveFile["diamond"]);
        Assert.Equal(1, (int)GameSystem.gs.mission_cnt_now6);
        Assert.Equal("1", g.SaveFile["mission_cnt_now6"]);
        Assert.Equal("1", g.SaveFile["unityShownCnt"]);
        g.Click("tnkBt");
        Assert.Equal("업데이트 준비중입니다.", Notice);
        g.Click("alertMessage_okBt2").Click("window6/closeBt");
        Assert.False(g.Shown("window6") || buttonClick.bc.isWindow1Open || buttonClick.bc.alertWindow_isOpened);

        g.Click("bt_game9"); // the upgrade window, whose shortage prompt opens the shop
        // Switches the open shop to its diamond tab directly instead of going through the prompt.
        moveToShopControler.moveShopCon.setDiaMoveTab();
        g.Click("shop_freeDiaBt").Wait(1);
        Assert.Equal("무료보석 50개를 획득하셨습니다.", Notice);
        // The shop's free video adds 50 to the 2 already held, giving 52, and clears
        // unity_reward_freeDia once it has paid.
        Assert.Equal("52", g.SaveFile["diamond"]);
        Assert.Equal("2", g.SaveFile["unityShownCnt"]);
        Assert.False(shopControler.shopCon.unity_reward_freeDia);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M13_ShopEntryNoticesOffersOpenAndCloseAndTheUnpaidBuyGrantsNothing()
    {
        using var g = Lobby(("isInapp", 30000), ("pet1_cnt", 3));
        g.Click("bt_game8");
        foreach (var shop in new[] { "shop_Bt1", "shop_Bt2" })
        {
            g.Click(shop);
            Assert.True(g.Shown("alertMessage_window2") && Notice == "업데이트 준비중입니다.");
            g.Click("alertMessage_okBt2");
        }
        g.Click("window7/closeBt");
        Assert.False(g.Shown("window7"));

        g.Click("bt_package2").Click("bt_package_close2").Click("bt_package1").Click("buyBt_button1");
        // The store logs each product it is asked for, and the last one asked for is "fly".
        Assert.Equal(new[] { "fly" }, Billing.Store.asked.TakeLast(1));
        Assert.Equal("결제에 실패하였습니다.", Notice);
        Assert.False(g.Shown("obj_fly") || g.SaveFile.ContainsKey("isBuyed_fly"));
        g.Click("alertMessage_okBt2").Click("bt_package_close");
        Assert.False(g.Shown("package_win1") || g.Shown("package_win2"));

        g.Click("dragonBt");
        // The dragon step text shows the pet1_cnt value of 3.
        Assert.Equal("3 단계", g.Text("txt_Dra_Step"));
        g.Click("bt_dragon_close");
        Assert.False(g.Shown("package_win_dragon"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M13_APaidAnswerGrantsTheFlyOnce()
    {
        using var g = Lobby(("isPackagePopupFirst", 0));
        g.Click("bt_package1");
        using (Billing.Store.PaidAnswers())
            g.Click("buyBt_button1").Click("alertMessage_okBt2").Click("buyBt_button1");
        Assert.Equal("구매가 완료되었습니다.", Notice);
        Assert.Equal("1", g.SaveFile["isBuyed_fly"]);
        Assert.True(g.Shown("obj_fly"));
        int shots = allow.aw.fly_allow_index;
        g.Wait(2);
        // Two seconds at one shot every 0.5 s give 4 shots.
        Assert.Equal(4, allow.aw.fly_allow_index - shots); // one schedule: a shot every 0.5 s
        g.Click("alertMessage_okBt2").Click("buyBt_button1");
        Assert.Equal("결제에 실패하였습니다.", Notice); // the paid answers ended with the test's scope
    }

    [Fact]
    public void M16_FeverFillsStartsAndEndsWithTheGoldPromptWhoseVideoPays()
    {
        using var g = Lobby(("fivertime", 1f), ("fiverCastTime", 2), ("allow_Lv", 5), ("archerPassive_Lv", 3));
        g.Wait(3);
        Assert.True(Fever.isFiverTimeNow && g.Shown("obj_man_fever") && g.Shown("fiverTime_Img"));
        // Mission counter 4 rises by one when the fever starts.
        Assert.Equal(1, (int)GameSystem.gs.mission_cnt_now4);
        g.Wait(2.5f);
        Assert.False(Fever.isFiverTimeNow || g.Shown("obj_man_fever"));
        Assert.Equal("동영상 광고를 시청하시고\n312000  무료골드를 획득하시겠습니까??", g.Text("alertMessage_message")); // (30 + ceil(30 × 30 %)) × 8000
        Assert.True(g.Shown("fiver_exit_message"));
        long before = Money;
        g.Click("alertMessage_okBt");
        // The video pays exactly the amount the prompt named.
        Assert.Equal(before + 312000, Money);
        Assert.Equal("축하드립니다. \n312000골드를 획득하셨습니다.", Notice);
        Assert.False(g.Shown("fiver_exit_message"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M16_PotionsWorkAndAnEmptyOnesVideoRefillsIt()
    {
        using var g = Lobby(("water1_cnt", 1), ("water2_cnt", 0), ("water3_cnt", 2), ("fiverCastTime", 2));
        g.Click("fiver_water1");
        Assert.Equal("x0", g.Text("fiver_water1_txt"));
        // Potion 1 raises the fever gauge to between 0.5 and 0.6 without starting a fever.
        Assert.InRange(Fever.fiverGaugeBarSlider.value, 0.5f, 0.6f);
        Assert.False(Fever.isFiverTimeNow);
        g.Click("fiver_water1");
        Assert.Equal("(물약부족) 동영상 광고를 시청하시고 \n마법의 물약 1개를 획득 하시겠습니까???", g.Text("alertMessage_message"));
        // With none left, confirming the prompt plays a video that refills the potion to 1 and
        // saves the count.
        g.Click("alertMessage_okBt");
        Assert.Equal("x1", g.Text("fiver_water1_txt"));
        Assert.Equal("1", g.SaveFile["water1_cnt"]);
        g.Click("alertMessage_okBt2").Click("fiver_water2").Click("alertMessage_okBt");
        Assert.Equal("x1", g.Text("fiver_water2_txt"));
        g.Click("alertMessage_okBt2").Click("fiver_water3");
        // Potion 3 starts the fever at once, and its count drops from 2 to 1.
        Assert.True(Fever.isFiverTimeNow);
        Assert.Equal("x1", g.Text("fiver_water3_txt"));
        g.Click("fiver_water2");
        Assert.Equal(10, Fever.fiverCast_BonusTime); // potion 3 adds 5, potion 2 another 5
        g.Click("fiver_water3");
        Assert.Equal("x1", g.Text("fiver_water3_txt")); // potion 3 refuses during a fever
        g.Wait(11);
        // The fever lasts the cast time of 2 plus the bonus of 10, 12 s in all, so it is still on
        // at 11 s and over by 13 s. The bonus then returns to 0.
        Assert.True(Fever.isFiverTimeNow);
        g.Wait(2);
        Assert.False(Fever.isFiverTimeNow);
        Assert.Equal(0, Fever.fiverCast_BonusTime);
        // The count is 3 after the three potions that took effect (1, 3 and 2); the refused potion
        // 3 does not add to it.
        Assert.Equal(3, (int)GameSystem.gs.mission_cnt_now3);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M17_BannerShowsUnlessNoads1AndTheInterstitialLoadsWhileIsInappIs0()
    {
        using (var g = new Game().Load(0))
        {
            // A launch with no prefs shows the banner on the title and loads the interstitial.
            Assert.True(admob.Instance.bannerView.shown && admob.Instance.interstitial.IsLoaded());
            g.Prefs(("isLogined", 1)).Load(2, 1);
            Assert.True(admob.Instance.bannerView.shown); // kept through the scenes
        }
        using var noads = new Game().Prefs(("isBuyed_noads1", 1), ("isInapp", 1)).Load(0);
        // With noads1 bought and isInapp set to 1, the banner is never even loaded and the
        // interstitial is not loaded.
        Assert.False(admob.Instance.bannerView.loaded || admob.Instance.bannerView.shown || admob.Instance.interstitial.IsLoaded());
        Assert.Empty(Engine.Errors);
    }

    [Theory]
    [InlineData(ShowResult.Skipped)]
    [InlineData(ShowResult.Failed)]
    public void SkippedOrFailedVideosPayNothing(ShowResult result)
    {
        using var g = Lobby(("water1_cnt", 0), ("fivertime", 1f), ("fiverCastTime", 1));
        g.Click("fiver_water1");
        // Each queued outcome is taken by the next video that plays.
        Advertisement.next.Enqueue(result);
        g.Click("alertMessage_okBt");
        Assert.Equal("x0", g.Text("fiver_water1_txt"));
        Assert.False(Fever.unity_reward_water1);
        // A cast time of 1 lets a fever start and end within 5 s, which opens the gold prompt.
        g.Wait(5);
        long before = Money;
        Advertisement.next.Enqueue(result);
        g.Click("alertMessage_okBt").Wait(1);
        Assert.Equal(before, Money);
        Assert.False(Fever.unity_reward_fiverGold);
        g.Click("bt_game9");
        moveToShopControler.moveShopCon.setDiaMoveTab();
        Advertisement.next.Enqueue(result);
        g.Click("shop_freeDiaBt").Wait(1);
        Assert.Equal(0, (int)GameSystem.gs.diamond);
        Assert.False(shopControler.shopCon.unity_reward_freeDia);
        Assert.Equal(0, (int)GameSystem.gs.mission_cnt_now6);
        Assert.Equal("0", g.SaveFile["unityShownCnt"]);
        // Only Failed shows the failure notice; Skipped shows no notice.
        Assert.Equal(result == ShowResult.Failed, g.Shown("alertMessage_window2") && Notice == "영상시청에 실패하였습니다.");
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void BackOnTheFeverGoldPromptLeavesNoGoldOwedToTheNextVideo()
    {
        using var g = Lobby(("fivertime", 1f), ("fiverCastTime", 1), ("water1_cnt", 0));
        g.Wait(5).Back();
        // Back closes the gold prompt and also clears fiverBonusGold.
        Assert.False(g.Shown("alertMessage_window") || Fever.fiverBonusGold);
        long before = Money;
        g.Click("fiver_water1").Click("alertMessage_okBt").Wait(1);
        Assert.Equal("x1", g.Text("fiver_water1_txt"));
        // The next video refills the potion but pays no fever gold.
        Assert.Equal(before, Money);
    }
}
