/*
 * Builds the PvP scene's object tree: the PvpScene root with its result, reward, notice and exit
 * windows and its go and quit buttons, all starting hidden; the info button's grade, rule, rank
 * and reward windows with an alert; and the arena with two archers and two arrow prefabs. Each
 * script is placed only after the children under its object exist. allow_pvp and the two hit
 * scripts get their prefabs and empty effect arrays set here. PvpLabel, PvpArcher and PvpArrow
 * return the object they change, so their calls nest inside Obj and Hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class SceneList
{
    /// <summary>3: PvP. The match starts by itself (PvpScene.Start); go and quit show when it ends.
    /// My archer stands left, the enemy right; each side's arrows fly into the other's box before
    /// allow_pvp.Update removes them (mine past x 7, the enemy's past x −6).</summary>
    static void Pvp()
    {
        // These lengths are set before any Place call: 16 for each side's level marks matches the
        // sixteen PvP degrees, and 13 is the length for allow_pvp.spr_deadArcher_pvp.
        Engine.ArrayLengths["PvpScene.level_mark_my"] = 16;
        Engine.ArrayLengths["PvpScene.level_mark_enemy"] = 16;
        Engine.ArrayLengths["allow_pvp.spr_deadArcher_pvp"] = 13;

        var scene = Obj("PvpScene");
        PvpLabel(Hidden(Obj("pvp_win_window", scene)), "WIN");
        PvpLabel(Hidden(Obj("pvp_lose_window", scene)), "LOSE");
        PvpLabel(Hidden(Obj("pvp_draw_window", scene)), "DRAW");
        var reward = Hidden(Obj("RewardWindow", scene));
        Obj("gameRewardDia", reward);
        Obj("gameRewardScore", reward);
        Hidden(Obj("pvp_go_bt", scene)).AddComponent<Button>();
        Hidden(Obj("pvp_quit_bt", scene)).AddComponent<Button>();
        PvpLabel(Hidden(Obj("pvp_box_internet", scene)), "Check the internet connection.");
        PvpLabel(Hidden(Obj("pvp_box_key", scene)), "No PvP key left.");
        var exit = PvpLabel(Hidden(Obj("window_popup_exit", scene)), "Quit the game?");
        Obj("bt_popup_exit_ok", exit).AddComponent<Button>();
        Obj("bt_popup_exit_close", exit).AddComponent<Button>();
        Engine.Place<PvpScene>(scene);

        var info = Obj("pvp_infoButton");
        Obj("pvp_grade_close_bt1", PvpLabel(Hidden(Obj("pvp_grade_info_window1", info)), "PvP grades"));
        Obj("pvp_rule_close_bt2", PvpLabel(Hidden(Obj("pvp_rule_info_window2", info)), "PvP rules"));
        var ranks = Hidden(Obj("pvp_rank_info_window3", info));
        // Each of the four rank columns gets Engine.DefaultArrayLength objects named with an
        // index, so index 0 of the first column is txt_rank_no_[0].
        foreach (var list in new[] { "txt_rank_no_", "txt_rank_mark_", "txt_rank_id_", "txt_rank_point_" })
            for (int i = 0; i < Engine.DefaultArrayLength; i++) Obj(list + "[" + i + "]", ranks);
        // The player's own row and the close button are single objects, not indexed lists.
        foreach (var mine in new[] { "txt_my_rank_no_", "txt_my_rank_mark_", "txt_my_rank_id_", "txt_my_rank_point_", "pvp_rank_close_bt3" })
            Obj(mine, ranks);
        Obj("pvp_reward_close_bt4", PvpLabel(Hidden(Obj("pvp_reward_info_window4", info)), "PvP rewards"));
        var alert = Hidden(Obj("alertMessage_window", info));
        Obj("alertMessage_okBt", alert).AddComponent<Button>();
        Obj("alertMessage_message", alert);
        Engine.Place<pvp_infoButton>(info);

        var arena = Obj("allow_pvp");
        // The archers stand 14 apart on x, me at −7 and the enemy at 7, both at y −1.
        var me = PvpArcher("archer_me", arena, -7f);
        var enemy = PvpArcher("archer_enemy", arena, 7f);
        var aw = Engine.Place<allow_pvp>(arena);
        aw.imageAllow = PvpArrow("arrow_me", "allow_me");
        aw.imageAllow_pvp = PvpArrow("arrow_enemy", "allow_enemy");
        aw.obj_man = me;
        aw.obj_man_pvp = enemy;
        // The chained assignment gives all six effect fields one shared zero-length array.
        aw.obj_clone = aw.obj_clone_pvp = aw.obj_effect_man = aw.obj_effect_allow = aw.obj_effect_man_pvp = aw.obj_effect_allow_pvp = new GameObject[0];
        var hitMe = Engine.Place<me_attacked>(me);
        hitMe.imageTargetAllow = Engine.Prefab(Obj("hit_arrow_me"));
        hitMe.imageBlood = Engine.Prefab(Obj("blood_me"));
        hitMe.imageTargetText = Engine.Prefab(Obj("hit_text_me"));
        // The three hit-effect lists start as one shared empty array.
        hitMe.TargetAllow = hitMe.Blood = hitMe.TargetText = new GameObject[0];
        var hitEnemy = Engine.Place<enemy_attacked>(enemy);
        hitEnemy.imageTargetAllow = Engine.Prefab(Obj("hit_arrow_enemy"));
        hitEnemy.imageBlood = Engine.Prefab(Obj("blood_enemy"));
        hitEnemy.imageTargetText = Engine.Prefab(Obj("hit_text_enemy"));
        hitEnemy.TargetAllow = hitEnemy.Blood = hitEnemy.TargetText = new GameObject[0];
    }

    /// <summary>
    /// Adds a Text with the given words and hands the same object back, so it can wrap Hidden(...)
    /// and serve as a parent.
    /// </summary>
    static GameObject PvpLabel(GameObject go, string text)
    {
        go.AddComponent<Text>().text = text;
        return go;
    }

    // An archer: a box of 3 × 3 around (x, −1) that the other side's arrows (y −1.2 … −0.7) fly into,
    // with its full HP bar.
    static GameObject PvpArcher(string name, GameObject parent, float x)
    {
        var go = Obj(name, parent);
        go.transform.position = new Vector3(x, -1f, 0f);
        go.transform.localScale = new Vector3(3f, 3f, 1f);
        go.AddComponent<BoxCollider>();
        // The bar starts at 1, the top of the slider's default 0 to 1 range.
        Obj("enery_Bar", go).AddComponent<Slider>().value = 1f;
        return go;
    }

    static GameObject PvpArrow(string name, string tag)
    {
        // The tag, the 0.8 × 0.2 scale and the collider go on the prefab returned by
        // Engine.Prefab, which is what allow_pvp's image fields receive.
        var go = Engine.Prefab(Obj(name));
        go.tag = tag;
        go.transform.localScale = new Vector3(0.8f, 0.2f, 1f);
        go.AddComponent<BoxCollider>();
        return go;
    }
}
