/*
 * Exercises the upgrade window opened from the lobby: tab 1 stat items bought with gold or
 * diamonds, tab 2 items that also need a shop purchase, tab 3 armour enhancement and evolution
 * decided by a random roll, the shared shortage prompt that opens the shop, equipping from the
 * collection, and the artifact manager's seeding. Most tests start from Upgrades, act through
 * Click and then check SaveFile entries, UI texts and static singletons such as allow.aw and
 * GameSystem.gs. Roll pins the random roll, so success and failure are deterministic.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class UpgradeTests
{
    /// <summary>A logged-in launch (title, then lobby) with the upgrade window opened from the menu.</summary>
    static Game Upgrades(params (string, object)[] prefs) =>
        new Game().Prefs(new (string, object)[] { ("isLogined", 1), ("gameID", "u" + Guid.NewGuid().ToString("N").Substring(0, 10)) }
            .Concat(prefs).ToArray()).Load(0).Load(2, 1).Click("bt_game9");

    /// <summary>Every Random.Range(1, 101) roll of the enhance panel comes out as Value until disposed.</summary>
    sealed class Roll : System.Random, IDisposable
    {
        public int Value;
        public Roll(int value) { Value = value; UnityEngine.Random.rng = this; }
        /// <summary>
        /// Clamping keeps Value inside the requested range: with Range(1, 101), a Value of 71 comes
        /// back as 71, while 0 would come back as 1 and 500 as 100.
        /// </summary>
        public override int Next(int min, int max) => Math.Clamp(Value, min, max - 1);
        /// <summary>
        /// Puts a fresh generator back, so later tests do not inherit the pinned roll.
        /// </summary>
        public void Dispose() => UnityEngine.Random.rng = new System.Random();
    }

    /// <summary>
    /// Path of the prompt shared by gold, diamond and tab 3 stone shortages.
    /// </summary>
    const string Shortage = "window_upgrade/alertMessage_window2";

    static string Tab1(string text) => "GameUpgradeTab1/" + text;
    static string Tab3(string text) => "GameUpgradeTab3/" + text;

    [Fact]
    public void M5_Tab1ItemsRaiseTheirLevelSaveTheirStatAndTakeThePrice()
    {
        using var g = Upgrades(("LongMoney", "1000000000"), ("diamond", 5000));
        // One click on each of the seven items raises each from level 1 to level 2.
        for (int i = 1; i <= 7; i++) g.Click("bt_window1_buy_tab1_item" + i);
        for (int i = 0; i < 7; i++) Assert.Equal("(현재 레벨 : 2)", g.Text(Tab1("Txt_nowLV[" + i + "]")));
        var save = g.SaveFile;
        foreach (var (key, value) in new[] { ("archerPassive_Lv", "2"), ("archerPassive_equip", "1"), ("allow_Lv", "2"), ("allow_equip", "1"), ("critical_prob", "2"),
                                             ("critical_damage", "101"), ("fivertime", "99"), ("fiverCastTime", "16"), ("autoAllow_time", "4.9") })
            Assert.Equal(value, save[key]);
        // Gold paid for the four gold-priced items: 126000 + 1440 + 1170 + 1260 = 129870, which
        // leaves 999870130.
        Assert.Equal((1000000000 - 126000 - 1440 - 1170 - 1260).ToString(), save["LongMoney"]);
        Assert.Equal("3900", save["diamond"]); // 165 + 385 + 550
        Assert.Equal(1, (int)allow.aw.int_allowLv_index);
        Assert.Same(allow.aw.spr_allow[1], allow.aw.imageAllow.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(4.9f, (float)allow.aw.autoAllow_time, 3);
        Assert.Equal(16, (int)FiverTime_controler.fiver.fiverCastTime);
        Assert.Equal("372,000", g.Text("price_tab1_text1"));
        Assert.True(g.Shown("bt_window1_equip_tab2_item[1]")); // the collection follows the arrow level
        g.Click("bt_window1_icon_tab1_item3");
        Assert.StartsWith("▶ 효과: 크리티컬 확률증가.", g.Text(Tab1("alertMessage_window/alertMessage_message")));
        g.Click(Tab1("alertMessage_window/alertMessage_okBt"));
        Assert.False(g.Shown(Tab1("alertMessage_window")) || buttonClick.bc.alertWindow_isOpened);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M5_MaxLevelsHoldAndTakeNothing()
    {
        // One level per item; item 1 at 11 can still rise once, to archerPassive_Lv 12, while
        // items 2 to 7 already show MAX.
        var levels = new[] { 11, 96, 100, 600, 51, 20, 41, 1 };
        using var g = Upgrades(levels.Select((lv, i) => ("intNowLv" + (i + 1), (object)lv))
            .Concat(new (string, object)[] { ("LongMoney", "10000000000"), ("diamond", 100000) }).ToArray());
        for (int i = 1; i <= 7; i++) g.Click("bt_window1_buy_tab1_item" + i);
        Assert.Equal("MAX", g.Text("price_tab1_text1"));
        Assert.Equal("12", g.SaveFile["archerPassive_Lv"]);
        g.Click("bt_window1_buy_tab1_item1");
        // Only the single rise from 11 to 12 is charged; the second click on item 1, now at MAX,
        // takes nothing.
        Assert.Equal((10000000000 - 130992000).ToString(), g.SaveFile["LongMoney"]);
        Assert.Equal("100000", g.SaveFile["diamond"]);
        for (int i = 2; i <= 7; i++) Assert.Equal("MAX", g.Text("price_tab1_text" + i));
        g.Click("bt_window1_buy_tab1_item8");
        Assert.Equal("업데이트 예정입니다.", g.Text(Tab1("alertMessage_window/alertMessage_message")));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M5_M7_TheSharedShortagePromptOpensTheShopOnTheTabThatRanShort()
    {
        using var g = Upgrades(("LongMoney", "5"), ("diamond", 10));
        // Each row starts with gold 5 and diamonds 10, causes a shortage and expects the prompt's
        // message and, after OK, the matching shop tab: gold gives 1, diamonds 2 and a
        // second-grade stone 3.
        foreach (var (open, message, tab) in new (Action, string, int)[] {
            (() => g.Click("bt_window1_buy_tab1_item2"), "골드가 부족합니다.", 1),
            (() => g.Click("bt_window1_buy_tab1_item7"), "보석이 부족합니다.", 2),
            (() => g.Click("bt_window1_buy_tab3_item4").Click("sub_check1_2"), "2급 강화석이 부족합니다.", 3) })
        {
            open();
            Assert.StartsWith(message, g.Text("alertMessage_message2"));
            g.Click(Shortage + "/alertMessage_okBt2");
            Assert.False(g.Shown(Shortage) || buttonClick.bc.alertWindow_isOpened);
            Assert.True(g.Shown("ShopWindow"));
            for (int t = 1; t <= 4; t++) Assert.Equal(t == tab, g.Shown("shop_tab" + t));
            g.Click("ShopWindow/closeBt");
        }
        // Cancel closes the prompt without opening the shop, and none of the failed purchases
        // changed the money or the arrow level.
        g.Click("bt_window1_buy_tab1_item3").Click(Shortage + "/alertMessage_cancleBt2");
        Assert.False(g.Shown(Shortage) || g.Shown("ShopWindow"));
        Assert.Equal("5", g.SaveFile["LongMoney"]);
        Assert.Equal("1", g.SaveFile["allow_Lv"]);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M6_Tab2ItemsNeedTheirShopKeyAndLevelUpWithIt()
    {
        // The tank is not bought, so item 1 shows the buy-in-shop alert and keeps tank_Lv 1, while
        // fly and the two girls level up.
        using var g = Upgrades(("diamond", 10000), ("isBuyed_fly", 1), ("isBuyed_girl1", 1), ("isBuyed_girl2", 1));
        g.Click("bt_window1_buy_tab2_item1");
        Assert.Equal("화살탱크를 상점에서\n\n구매하셔야 합니다.", g.Text(Tab1("alertMessage_window/alertMessage_message")));
        g.Click(Tab1("alertMessage_window/alertMessage_okBt"));
        for (int i = 2; i <= 4; i++) g.Click("bt_window1_buy_tab2_item" + i);
        var save = g.SaveFile;
        Assert.Equal("1", save["tank_Lv"]);
        Assert.Equal("2", save["fly_Lv"]);
        Assert.Equal("2", save["tab2_intNowLv3"]);
        Assert.Equal("2", save["tab2_intNowLv4"]);
        Assert.Equal("3450", save["diamond"]); // 550 + 1000 + 5000
        Assert.Equal("(현재 레벨 : 2)", g.Text(Tab1("Txt_nowLV[9]")));
        Assert.Equal("현재: 공격력 x120배", g.Text(Tab1("Txt_nowEffect[11]")));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M6_Tab2MaxLevelsTakeNothing()
    {
        using var g = Upgrades(("diamond", 10000), ("isBuyed_girl1", 1), ("isBuyed_girl2", 1), ("tab2_intNowLv1", 1), ("tab2_intNowLv2", 1),
                               ("tab2_intNowLv3", 1000), ("tab2_intNowLv4", 10));
        g.Click("bt_window1_buy_tab2_item3").Click("bt_window1_buy_tab2_item4");
        Assert.Equal("MAX", g.Text("tab2_price_tab1_text3"));
        Assert.Equal("MAX", g.Text("tab2_price_tab1_text4"));
        Assert.Equal("10000", g.SaveFile["diamond"]);
    }

    /// <summary>Level 1 succeeds on a roll up to 70%, plus the chosen stone (+5/+8/+12) and +10 with isBuyed_spdEnhence.</summary>
    [Theory]
    [InlineData(false, 0, 70, true)]
    [InlineData(false, 0, 71, false)]
    [InlineData(false, 1, 75, true)]
    [InlineData(false, 3, 83, false)]
    [InlineData(true, 0, 80, true)]
    [InlineData(true, 2, 88, true)]
    [InlineData(true, 2, 89, false)]
    public void M7_TheSuccessRollAddsTheStoneAndTheGrowthPackage(bool package, int stone, int roll, bool success)
    {
        using var g = Upgrades(new (string, object)[] { ("LongMoney", "1000000000"), ("pvp_intNowLv1", 1), ("pvp_intNowRevLv1", 1),
            ("enhence_dia1_cnt", 1), ("enhence_dia2_cnt", 1), ("enhence_dia3_cnt", 1) }.Concat(package ? new (string, object)[] { ("isBuyed_spdEnhence", 1) } : new (string, object)[0]).ToArray());
        // Using the thresholds in the summary: with no stone a roll succeeds up to 70, stone 1
        // raises this to 75, stone 3 to 82 (so 83 fails), the package alone to 80, and package
        // plus stone 2 to 88 (so 89 fails).
        using var r = new Roll(roll);
        g.Click("bt_window1_buy_tab3_item1");
        if (stone > 0) g.Click("sub_check1_" + stone).Click(Tab3("alertMessage_window/alertMessage_okBt"));
        g.Click("sub_bt_enhence");
        var save = g.SaveFile;
        Assert.Equal(success ? "2" : "1", save["pvp_intNowLv1"]);
        Assert.Equal(success ? "3000" : "500", save["arhcer_HP_max"]); // 500 + 2500 at level 2
        Assert.Equal("800000000", save["LongMoney"]); // charged either way
        // Only the chosen stone is used, dropping from 1 to 0; with stone 0, all three counts stay
        // at 1.
        for (int s = 1; s <= 3; s++) Assert.Equal(s == stone ? "0" : "1", save["enhence_dia" + s + "_cnt"]);
        Assert.Equal(success ? "성공!" : "실패!!", g.Text("sub_result"));
    }

    [Fact]
    public void M7_EvolveStepsTake1200DiamondsAndOnlyEvolveStones()
    {
        using var g = Upgrades(("LongMoney", "600000000"), ("diamond", 2000), ("pvp_intNowLv1", 5), ("pvp_intNowRevLv1", 1));
        using var r = new Roll(1);
        g.Click("bt_window1_buy_tab3_item1");
        // Level 5 with evolve level 1 is an evolve step, so the panel shows the evolve button and
        // the diamond bar instead of the enhance button.
        Assert.True(g.Shown("sub_bt_rev") && g.Shown("sub_diaBar") && !g.Shown("sub_bt_enhence"));
        g.Click("sub_check1_1");
        Assert.StartsWith("진화단계에서 강화석을 사용하실 수 없습니다.", g.Text(Tab3("alertMessage_window/alertMessage_message")));
        g.Click(Tab3("alertMessage_window/alertMessage_okBt")).Click("sub_check2_1");
        Assert.StartsWith("1급 진화석이 부족합니다.", g.Text("alertMessage_message2"));
        g.Click(Shortage + "/alertMessage_okBt2");
        Assert.True(g.Shown("shop_tab4"));
        g.Click("ShopWindow/closeBt").Click("sub_bt_rev");
        var save = g.SaveFile;
        // The evolve takes 2000 - 1200 = 800 diamonds and 600000000 - 100000000 = 500000000 gold,
        // and raises level 5 to 6 and evolve level 1 to 2.
        Assert.Equal("6", save["pvp_intNowLv1"]);
        Assert.Equal("2", save["pvp_intNowRevLv1"]);
        Assert.Equal("800", save["diamond"]);
        Assert.Equal("100000000", save["LongMoney"]);
        Assert.Equal("청동 갑옷 +1강", g.Text(Tab3("Txt_nowName[0]")));
        Assert.True(g.Shown("sub_bt_enhence") && !g.Shown("sub_bt_rev") && !g.Shown("sub_diaBar"));
        Assert.Equal(1, (int)GameSystem.gs.mission_cnt_now12);
        Assert.Empty(Engine.Errors);
    }

    [Theory]
    [InlineData(0, "5", 0, "골드가 부족합니다.")]
    [InlineData(5, "600000000", 1199, "보석이 부족합니다.")]
    [InlineData(5, "5", 1199, "골드와 보석이 부족합니다.")]
    public void M7_ShortOfGoldOrDiamondsChargesNothing(int level, string money, int diamond, string message)
    {
        // level / 5 gives evolve level 0 for level 0 and 1 for level 5, so level 0 presses enhance
        // and level 5 presses evolve; 1199 is one diamond short of the 1200 evolve price.
        using var g = Upgrades(("LongMoney", money), ("diamond", diamond), ("pvp_intNowLv1", level), ("pvp_intNowRevLv1", level / 5));
        g.Click("bt_window1_buy_tab3_item1").Click(level == 0 ? "sub_bt_enhence" : "sub_bt_rev");
        Assert.StartsWith(message, g.Text(Tab3("alertMessage_window/alertMessage_message")));
        var save = g.SaveFile;
        Assert.Equal((money, diamond.ToString(), level.ToString()), (save["LongMoney"], save["diamond"], save["pvp_intNowLv1"]));
    }

    [Fact]
    public void M7_EnhancingToTheTopLevelKeepsTheEnhanceLayout()
    {
        using var g = Upgrades(("LongMoney", "100000000000"), ("pvp_intNowLv1", 24), ("pvp_intNowRevLv1", 5));
        using var r = new Roll(1);
        // Roll 1 takes level 24 to 25, the top level, which keeps the enhance layout and shows
        // MAX; reopening item 1 afterwards opens no panel.
        g.Click("bt_window1_buy_tab3_item1").Click("sub_bt_enhence");
        Assert.Equal("25", g.SaveFile["pvp_intNowLv1"]);
        Assert.Equal("MAX", g.Text("sub_persent"));
        Assert.Equal("진화 확률: MAX", g.Text(Tab3("Txt_nowPersent[0]")));
        Assert.True(g.Shown("sub_bt_enhence") && !g.Shown("sub_bt_rev") && !g.Shown("sub_diaBar"));
        g.Click("sub_closeBt").Click("bt_window1_buy_tab3_item1");
        Assert.False(g.Shown("sub_window")); // the top level opens no panel
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M8_EquippingAnUnlockedArrowOrPassiveSavesItAndChangesTheArcher()
    {
        // Arrow level 5 unlocks entries 1 to 5, so entry 6 shows ??? and has no equip button; the
        // two clicks equip arrow index 3 and passive index 2.
        using var g = Upgrades(("allow_Lv", 5), ("archerPassive_Lv", 3));
        Assert.Equal("5. 모래폭풍 화살", g.Text("txt_title_tab2_text[4]"));
        Assert.Equal("6. ???", g.Text("txt_title_tab2_text[5]"));
        Assert.False(g.Shown("bt_window1_equip_tab2_item[5]"));
        g.Click("bt_window1_equip_tab2_item[3]").Click("bt_window1_equip_tab1_item[2]");
        Assert.Equal("3", g.SaveFile["allow_equip"]);
        Assert.Equal("2", g.SaveFile["archerPassive_equip"]);
        Assert.Equal(3, (int)allow.aw.int_allowLv_index);
        Assert.Equal(2, (int)allow.aw.int_manLv_index);
        Assert.Same(allow.aw.spr_allow[3], allow.aw.imageAllow.GetComponent<SpriteRenderer>().sprite);
        var c = g.Script<GameCollectionTab1>();
        // The chosen entry shows sprite [1] of bt_window1_equiped, and entry 0, no longer
        // equipped, shows sprite [0].
        Assert.Same(c.bt_window1_equiped[1], c.bt_window1_equip_tab2_item[3].GetComponent<UnityEngine.UI.Image>().sprite);
        Assert.Same(c.bt_window1_equiped[0], c.bt_window1_equip_tab2_item[0].GetComponent<UnityEngine.UI.Image>().sprite);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void M10_ArtifactManagerSeedsTheCountsAndFillsItsTexts()
    {
        // Only the title and lobby are loaded here; set 2 has counts seeded at index 0 (1) and
        // index 3 (7), which must survive the manager's seeding.
        using var g = new Game().Prefs(("isLogined", 1), ("gameID", "artifacts"), ("artifact2_cnt[0]", 1), ("artifact2_cnt[3]", 7)).Load(0).Load(2, 1);
        var save = g.SaveFile;
        for (int set = 1; set <= 5; set++)
        {
            Assert.Equal("0", save["artifact" + set + "_isMax"]);
            // Set 2 is skipped here because its seeded counts are checked through am.artifact2_cnt
            // below.
            for (int i = 0; set != 2 && i < 9; i++) Assert.Equal("0", save["artifact" + set + "_cnt[" + i + "]"]);
        }
        var am = artifactManager.am;
        Assert.Equal(new[] { 1, 0, 0, 7, 0, 0, 0, 0, 0 }, am.artifact2_cnt.Select(n => (int)n));
        Assert.Equal("회피무시 +4%", am.garchardItem3_effect_txt[4]);
        Assert.Equal(1700f, (float)am.artifact_effect5[8]);
        Assert.All(am.garchardItem5_txt, name => Assert.False(string.IsNullOrEmpty(name)));
        // The correction flag update_err is not written for this gameID.
        Assert.False(save.ContainsKey("update_err"));
    }

    [Fact]
    public void M10_TheOneTimeCorrectionRunsBeforeTab3ReadsTheLevels()
    {
        // gameID player79 with no update_err pref triggers the correction, which raises level 3 to
        // 10 before tab 3 builds its texts.
        using (var g = Upgrades(("gameID", "player79"), ("pvp_intNowLv1", 3), ("pvp_intNowRevLv1", 1)))
        {
            Assert.Equal("10", g.SaveFile["pvp_intNowLv1"]);
            Assert.Equal("진화 확률: 10%", g.Text(Tab3("Txt_nowPersent[0]")));
            Assert.Equal("청동 갑옷 +5강", g.Text(Tab3("Txt_nowName[0]")));
        }
        // With update_err already present as 0, the correction does not run and the level stays at
        // 3.
        using var again = Upgrades(("gameID", "player79"), ("update_err", 0), ("pvp_intNowLv1", 3), ("pvp_intNowRevLv1", 1));
        Assert.Equal("3", again.SaveFile["pvp_intNowLv1"]);
        Assert.Equal("가죽털 갑옷 +3강", again.Text(Tab3("Txt_nowName[0]")));
    }
}
