using UnityEngine;

public static partial class SceneList
{
    static void Pvp()
    {
    }
}
