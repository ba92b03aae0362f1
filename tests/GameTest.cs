using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine state and MyStatic are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with empty saved progress and drives the example's scenes with the commands a
/// user types; what the scripts log is kept in output.
/// </summary>
public abstract class GameTest
{
    protected readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        MyStatic.isMute = false;
        Time.timeScale = 1f;
        Console.SetOut(output);
    }

    protected void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Host.Run(command);
        }
    }

    /// <summary>Runs frames, one at a time, until the condition holds; fails after max.</summary>
    protected void RunUntil(Func<bool> condition, int max = 500)
    {
        for (int i = 0; !condition(); i++)
        {
            Assert.True(i < max, "condition not met in " + max + " frames");
            Run("frames 1");
        }
    }

    /// <summary>Fights each of the level's three parts to its end and walks on past danhgioi2.</summary>
    protected void ClearLevel()
    {
        for (int part = 1; part <= 3; part++)
        {
            Run("press btnDam", "frames 200", "up btnDam", "press ButtonMoveRigh", "frames 100", "up ButtonMoveRigh");
        }
    }

    protected static PlayerController Player
    {
        get { return GameObject.Find("Player").GetComponent<PlayerController>(); }
    }

    protected static Enemy1 FirstEnemy
    {
        get { return ((GameObject)PlayerController.listEnemy[0]).GetComponent<Enemy1>(); }
    }

    /// <summary>Only these minions spawn.</summary>
    protected static void Minions(params int[] ids)
    {
        CountEnemyController count = GameObject.Find("CountEnemyController").GetComponent<CountEnemyController>();
        count.listPhu = Array.ConvertAll(ids, i => count.listPhu[i]);
    }

    protected static string SpriteOf(string name)
    {
        return GameObject.Find(name).GetComponent<SpriteRenderer>().sprite.name;
    }
}
