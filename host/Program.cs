// The start: does the engine's part for the game's scripts. Starts the stand-in game server (unless
// GAME_SERVER is set), loads scene 0, and plays the typed commands from standard input:
// tap [X Y], click NAME, type NAME TEXT, back, wait SECONDS, offline, online, screen, quit.
using System;
using System.Globalization;
using System.Threading;
using UnityEngine;

public static class Program
{
    public static int Main()
    {
        // Both the default for new threads and the current thread use the invariant culture, so
        // float.Parse reads "wait 0.5" or "tap 1.5 2" with a dot decimal on any machine locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        GameServer server = null;
        // A server is started only when GAME_SERVER is empty. Its URL is then written back into
        // GAME_SERVER, so later readers of the variable reach it.
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SERVER")))
        {
            server = GameServer.Start();
            Environment.SetEnvironmentVariable("GAME_SERVER", server.BaseUrl);
            Console.WriteLine("game server: " + server.BaseUrl);
        }
        SceneList.Install();
        Engine.LoadScene(0);
        Engine.Frame();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            // The line is split into at most three parts, so the text of type keeps its spaces:
            // "type name hello world" gives ["type", "name", "hello world"].
            var p = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (p.Length == 0 || p[0].StartsWith("#")) continue;
            string refused = null;
            switch (p[0])
            {
                case "tap":
                    if (p.Length == 3) Engine.Tap(float.Parse(p[1]), float.Parse(p[2])); else Engine.Tap();
                    Engine.Frame();
                    break;
                // A non-null string from Click or Type is printed as a refusal. Unlike click, type
                // runs no frame.
                case "click": refused = p.Length < 2 ? "click NAME" : Engine.Click(p[1]); Engine.Frame(); break;
                case "type": refused = p.Length < 2 ? "type NAME TEXT" : Engine.Type(p[1], p.Length > 2 ? p[2] : ""); break;
                case "back": Engine.Back(); Engine.Frame(); break;
                case "wait": Engine.Run(p.Length > 1 ? float.Parse(p[1]) : 1f); break;
                case "offline": Environment.SetEnvironmentVariable("GAME_OFFLINE", "1"); break;
                // Setting the variable to null removes it, which undoes offline.
                case "online": Environment.SetEnvironmentVariable("GAME_OFFLINE", null); break;
                case "screen": foreach (var s in Engine.Screen()) Console.WriteLine("  " + s); break;
                case "quit": Engine.QuitRequested = true; break;
                default: refused = "unknown command: " + p[0]; break;
            }
            if (refused != null) Console.WriteLine("refused: " + refused);
        }
        // server stays null when GAME_SERVER came from outside, so only a server this process
        // started is disposed.
        server?.Dispose();
        return 0;
    }
}
