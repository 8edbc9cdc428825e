// The scene list: what the engine's scene files would hold. Each builder creates a scene's
// objects and places the game's scripts on them, sets what the scripts can't (objects that start
// hidden, tags, positions, inspector-wired buttons); the engine fills the remaining fields.
using UnityEngine;

public static partial class SceneList
{
    public static void Install()
    {
        Engine.Scenes[0] = ("title", Title);
        Engine.Scenes[1] = ("login", Login);
        Engine.Scenes[2] = ("lobby", Lobby);
        Engine.Scenes[3] = ("pvp", Pvp);
        Engine.Scenes[4] = ("bossMenu", BossMenu);
        Engine.Scenes[6] = ("boss", Boss);
    }

    static GameObject Obj(string name, GameObject parent = null) => Engine.Child(parent, name);

    static GameObject Hidden(GameObject go)
    {
        go.activeSelf = false;
        return go;
    }

    /// <summary>0: the title, with the objects that live through every scene.</summary>
    static void Title()
    {
        Engine.Place<SoundManager>("SoundManager");
        Engine.Place<admob>("admob");
        var title = Obj("FirstScene");
        var window = Hidden(Obj("inter_update_window", title));
        Obj("inter_update_okBt", window).AddComponent<UnityEngine.UI.Button>();
        Obj("inter_chk_okBt", window).AddComponent<UnityEngine.UI.Button>();
        var texts = Obj("Textgroup", title);
        foreach (var t in new[] { "txt_title", "txt_subtitle", "txt_text1", "txt_text2" }) Obj(t, texts);
        Engine.Place<FirstScene>(title);
    }
}
