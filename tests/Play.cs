using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test is a new run of the example's start; Do types commands and returns what it printed.</summary>
public abstract class Play
{
    protected Play()
    {
        RayAmuneHorse1.i = RayAmuneHorse2.i = RayAmuneHorse3.i = RayAmuneHorse4.i = 0;
        GAMEStates.ispauseActive = false;
        Program.Start();
    }

    protected static string Do(params string[] commands)
    {
        var printed = new StringWriter();
        var console = Console.Out;
        Console.SetOut(printed);
        try
        {
            foreach (var command in commands)
            {
                Program.Run(command);
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }

    protected static GameObject Object(string name) => Engine.objects.First(o => o.name == name);

    protected static bool Showing(string name) => GameObject.Find(name) != null;

    /// <summary>From the main menu through the level select into LevelN, which must be unlocked.</summary>
    protected static void Race(int level = 1)
    {
        int group = (level - 1) / 10;
        Do("click Play play", "click Go Go");
        for (int step = 0; step < group; step++)
        {
            Do("click Right right");
        }
        Do("click Mode" + (group + 1) + " mode" + (group + 1), "click Level" + level + " level" + level);
        Assert.Equal("Level" + level, Application.loadedLevelName);
    }
}
