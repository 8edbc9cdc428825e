// Test helper: a fresh launch of the game in its own save folder, against one stand-in server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests never run in parallel, because each launch sets process-wide environment variables,
/// PlayerPrefs and Engine.Output.
/// </summary>
public class Game : IDisposable
{
    /// <summary>
    /// Started on the first launch and shared by every later one in the run. A test that needs its
    /// own server sets GAME_SERVER after constructing a Game.
    /// </summary>
    static GameServer server;
    public readonly string SaveDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    public readonly List<string> Log = new List<string>();

    public Game()
    {
        server ??= GameServer.Start();
        Environment.SetEnvironmentVariable("GAME_SERVER", server.BaseUrl);
        Environment.SetEnvironmentVariable("GAME_SAVE_DIR", SaveDir);
        // Clears what an earlier test may have set, so every launch starts online with default
        // language and store version.
        foreach (var v in new[] { "GAME_OFFLINE", "GAME_LANGUAGE", "GAME_STORE_VERSION" }) Environment.SetEnvironmentVariable(v, null);
        // Tests search Log for printed lines. Dispose points output back at the console.
        Engine.Output = Log.Add;
        Engine.Reset();
        SceneList.Install();
    }

    /// <summary>Writes prefs as the save file holds them, before the launch.</summary>
    public Game Prefs(params (string key, object value)[] prefs)
    {
        // Ints and floats keep their type and anything else is stored as its string. That is why
        // long values such as LongMoney are passed as strings.
        foreach (var (k, v) in prefs)
            if (v is int i) PlayerPrefs.SetInt(k, i);
            else if (v is float f) PlayerPrefs.SetFloat(k, f);
            else PlayerPrefs.SetString(k, v.ToString());
        PlayerPrefs.Save();
        return this;
    }

    /// <summary>Loads a scene as the engine does and runs its first frames.</summary>
    public Game Load(int scene, float seconds = 0.5f)
    {
        Engine.LoadScene(scene);
        Engine.Frame();
        Engine.Run(seconds);
        return this;
    }

    public Game Wait(float seconds) { Engine.Run(seconds); return this; }

    public Game Click(string name)
    {
        // Engine.Click returns null on success and otherwise a reason, such as "is not
        // interactable".
        Assert.Null(Engine.Click(name));
        Engine.Frame();
        return this;
    }

    public Game Tap() { Engine.Tap(); Engine.Frame(); return this; }
    public Game Back() { Engine.Back(); Engine.Frame(); return this; }

    public string Text(string name) => Engine.Find(name, true)?.GetComponent<UnityEngine.UI.Text>()?.text;
    public bool Shown(string name) => Engine.Find(name, true) != null;
    public T Script<T>() where T : Component => Engine.FindScript<T>();
    public int Scene => Engine.sceneIndex;

    /// <summary>The save file as written, key → value.</summary>
    public Dictionary<string, string> SaveFile => File.ReadAllLines(Path.Combine(SaveDir, "prefs.txt"))
        .Select(l => l.Split(' ', 3)).ToDictionary(p => p[0], p => p[2]);

    public void Dispose()
    {
        Engine.Reset();
        Engine.Output = Console.WriteLine;
        // A missing folder (nothing was saved) or a locked file must not fail the test. Both throw
        // IOException or a subclass.
        try { Directory.Delete(SaveDir, true); } catch (IOException) { }
    }
}
