using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the host does and plays it through the stand-in's taps.</summary>
internal static class Play
{
    public static GameSystem Game => GameSystem.GSInstance;

    /// <summary>Loads MainScene on the save as it stands and lets the 2 s of loading pass.</summary>
    public static GameSystem Start()
    {
        EngineHost.LoadScene(MainScene.Build);
        EngineHost.Wait(2);
        return Game;
    }

    public static GameSystem NewPlayer()
    {
        PlayerPrefs.DeleteAll();
        return Start();
    }

    /// <summary>A returning player: a new save changed by edit, then the game started again on it.</summary>
    public static GameSystem Returning(System.Action<Players> edit)
    {
        NewPlayer();
        Game.Player.UsedBallIndex[0] = 0;
        Game.Player.CanUseBallList[0] = true;
        edit(Game.Player);
        Game.Save();
        return Start();
    }

    public static void Tap(string path)
    {
        Assert.Null(EngineHost.Tap(path));
        Assert.Empty(EngineHost.Errors);
    }

    public static string Text(string path) => EngineHost.Find(path, out string error).GetComponent<Text>().text;

    public static bool Shown(string path) => EngineHost.Find(path, out _) != null;

    public static string Picture(string path) => EngineHost.Find(path, out _).GetComponent<Image>().sprite.name;

    /// <summary>What the game writes to standard output (ads, opened addresses) while action runs.</summary>
    public static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
