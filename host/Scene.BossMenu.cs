/*
 * Builds the boss menu scene. It registers array lengths for bossMenuScene's fields, then creates
 * the menu buttons, the hidden exit and message popups and two hidden floor windows under one
 * bossMenuScene object. Only after all those children exist is bossMenuScene placed on that
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class SceneList
{
    /// <summary>4: the boss menu. Its menu buttons, the exit popup and the message window; the
    /// single-page floor window (floors 1–9) and the paged one (ten floors a tab, nine tabs, arrows).</summary>
    static void BossMenu()
    {
        // Keys take the form type.field. Nine matches the nine floor buttons, their texts and the
        // nine tabs made below; two covers the pair of button sprites.
        Engine.ArrayLengths["bossMenuScene.bt_floorEntry"] = 9;
        Engine.ArrayLengths["bossMenuScene.txt_floorEntry"] = 9;
        Engine.ArrayLengths["bossMenuScene.bt_nowTab"] = 9;
        Engine.ArrayLengths["bossMenuScene.spr_entryBt"] = 2;
        Engine.ArrayLengths["bossMenuScene.spr_selectBt"] = 2;
        var menu = Obj("bossMenuScene");
        foreach (var b in new[] { "menu_entryBt", "menu_bt1", "menu_bt2", "menu_bt3", "menu_backBt" }) Obj(b, menu).AddComponent<Button>();

        var exit = Hidden(Obj("window_popup_exit", menu));
        Obj("bt_popup_exit_txt", exit).AddComponent<Text>();
        Obj("bt_popup_exit_ok", exit).AddComponent<Button>();
        Obj("bt_popup_exit_close", exit).AddComponent<Button>();
        var message = Hidden(Obj("window_message", menu));
        Obj("txt_message_ok", message).AddComponent<Text>();
        Obj("bt_message_ok", message).AddComponent<Button>();

        var floor1 = Hidden(Obj("window_floor1", menu));
        Obj("bt_floorBack1", floor1);
        // Each txt_floorEntry[i] is a child of bt_floorEntry[i], for i from 0 to 8.
        for (int i = 0; i < 9; i++) Obj("txt_floorEntry[" + i + "]", Obj("bt_floorEntry[" + i + "]", floor1));

        var floor2 = Hidden(Obj("window_floor2", menu));
        foreach (var b in new[] { "bt_floorBack2", "bt_floor2_left", "bt_floor2_right" }) Obj(b, floor2);
        // Ten entries, one tab's worth of floors.
        for (int i = 0; i < 10; i++) Obj("txt_floor2Entry[" + i + "]", Obj("bt_floor2Entry[" + i + "]", floor2));
        for (int i = 0; i < 9; i++) Obj("bt_nowTab[" + i + "]", floor2);

        Engine.Place<bossMenuScene>(menu);
    }
}
