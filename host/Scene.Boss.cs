using UnityEngine;
using UnityEngine.UI;

public static partial class SceneList
{
    /// <summary>6: the boss fight. The boss (SpriteAni, before bossInfo, which gives it its frames),
    /// bossScene (the HP text) and allow_boss (both archers shoot; its 20 s timer ends the fight), with
    /// the PvP pieces allow_boss reaches for: PvpScene (result windows), pvp_infoButton, allow_pvp and
    /// the two targets me_attacked (left) and enemy_attacked (right) with their HP bars.</summary>
    static void Boss()
    {
        var boss = Obj("boss");
        boss.transform.position = new Vector3(8, -1, 0);
        Engine.Place<SpriteAni>(boss).loop = true;
        Engine.Place<bossInfo>("bossInfo");
        var info = Obj("bossScene");
        Engine.Place<bossScene>(info);

        // The arrows: templates that allow_boss copies, tagged for the side they hit.
        var fight = Obj("allow_boss");
        BossArrow(Obj("imageAllow", fight), "allow_me");
        BossArrow(Obj("imageAllow_pvp", fight), "allow_enemy");
        var me = Obj("obj_man", fight);
        var enemy = Obj("obj_man_pvp", fight);
        var timer = Obj("timer", fight);
        Engine.ArrayLengths["allow_boss.spr_deadArcher_pvp"] = 13;
        Engine.Place<allow_boss>(fight);
        // allow_pvp (the death cuts allow_boss plays) shows the same two archers and timer.
        Engine.ArrayLengths["allow_pvp.spr_deadArcher_pvp"] = 13;
        var pvp = Engine.Place<allow_pvp>("allow_pvp");
        pvp.obj_man = me; pvp.obj_man_pvp = enemy; pvp.timer = timer;

        // Each target: a box around its archer that the other side's arrows reach before they go.
        BossTarget<me_attacked>("me_attacked", -8);
        BossTarget<enemy_attacked>("enemy_attacked", 8);
        BossPvpFrame();
    }

    static void BossArrow(GameObject arrow, string tag)
    {
        arrow.tag = tag;
        arrow.transform.localScale = new Vector3(1, 0.2f, 1);
        arrow.AddComponent<BoxCollider>();
    }

    static void BossTarget<T>(string name, float x) where T : MonoBehaviour
    {
        var target = Obj(name);
        target.transform.position = new Vector3(x, -1, 0);
        target.transform.localScale = new Vector3(4, 3, 1);
        target.AddComponent<BoxCollider>();
        Obj("enery_Bar", target).AddComponent<Slider>().value = 1;
        Engine.Place<T>(target);
    }

    /// <summary>PvpScene and pvp_infoButton as allow_boss needs them: result windows and info windows start hidden.</summary>
    static void BossPvpFrame()
    {
        Engine.ArrayLengths["PvpScene.level_mark_my"] = 16;
        Engine.ArrayLengths["PvpScene.level_mark_enemy"] = 16;
        var pvp = Obj("PvpScene");
        foreach (var w in new[] { "pvp_win_window", "pvp_lose_window", "pvp_draw_window", "pvp_box_internet", "pvp_box_key" }) Hidden(Obj(w, pvp));
        foreach (var b in new[] { "pvp_go_bt", "pvp_quit_bt" }) Hidden(Obj(b, pvp)).AddComponent<Button>();
        var reward = Hidden(Obj("RewardWindow", pvp));
        Obj("gameRewardDia", reward); Obj("gameRewardScore", reward);
        var exit = Hidden(Obj("window_popup_exit", pvp));
        Obj("bt_popup_exit_ok", exit).AddComponent<Button>();
        Obj("bt_popup_exit_close", exit).AddComponent<Button>();
        Engine.Place<PvpScene>(pvp);

        var info = Obj("pvp_infoButton");
        foreach (var w in new[] { "pvp_grade_info_window1", "pvp_rule_info_window2", "pvp_rank_info_window3", "pvp_reward_info_window4", "alertMessage_window" })
            Hidden(Obj(w, info));
        Engine.Place<pvp_infoButton>(info);
    }
}
