using UnityEngine;
using UnityEngine.UI;

public static partial class SceneList
{
    /// <summary>1: the nickname box and the login button (wired to getRank.click, as the inspector has it).</summary>
    static void Login()
    {
        var login = Obj("getRank");
        Obj("gameIdText", login).AddComponent<InputField>();
        var rank = Engine.Place<getRank>(login);
        Obj("bt_login", login).AddComponent<Button>().onClick.AddListener(rank.click);
    }
}
