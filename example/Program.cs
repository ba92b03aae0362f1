// The start: loads MenuScene in the engine stand-in, then runs the commands read from standard input,
// one a line, printing the scripts' log lines and a state line after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Host
{
    static readonly List<string> held = new List<string>();

    public static void Main()
    {
        Load("MenuScene");
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Run(line);
        }
    }

    /// <summary>Loads a scene through the builders of Scenes.cs, as the engine does at start.</summary>
    public static void Load(string scene)
    {
        Engine.buildScene = Scenes.Build;
        held.Clear();
        Engine.LoadScene(scene);
        Console.WriteLine(State());
    }

    public static void Run(string line)
    {
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string error = Command(words[0], words.Length > 1 ? words[1].Trim() : "");
        Console.WriteLine(error ?? State());
    }

    /// <summary>Runs the command; a message when it can't.</summary>
    static string Command(string command, string arg)
    {
        int frames;
        KeyCode key;
        GameObject target = GameObject.Find(arg);
        if (command == "frames" && int.TryParse(arg, out frames))
        {
            for (int i = 0; i < frames; i++) Step();
        }
        else if (command == "key" && Enum.TryParse(arg, out key))
        {
            Engine.Key(key);
            Step();
        }
        else if (command == "up")
        {
            if (!held.Remove(arg)) return "no held button named " + arg;
            SendToPlayer("On_ButtonUp", arg);
            Step();
        }
        else if (command == "tap" || command == "press")
        {
            if (target == null) return "no active object named " + arg;
            if (command == "press")
            {
                held.Add(arg);
                SendToPlayer("On_ButtonDown", arg);
            }
            else
            {
                Collider2D c = target.collider2D;
                Engine.Tap(Camera.main.WorldToScreenPoint(c != null ? c.bounds.center : target.transform.position));
            }
            Step();
        }
        else
        {
            return "unknown command: " + (command + " " + arg).Trim();
        }
        return null;
    }

    /// <summary>One frame; the held on-screen buttons send On_ButtonPress first, as the button package does.</summary>
    static void Step()
    {
        string scene = Engine.scene;
        foreach (string button in held)
        {
            SendToPlayer("On_ButtonPress", button);
        }
        Engine.Frame();
        if (Engine.scene != scene) held.Clear();
    }

    static void SendToPlayer(string message, string button)
    {
        GameObject player = GameObject.Find("Player");
        if (player != null) player.SendMessage(message, button);
    }

    public static string State()
    {
        string state = "scene=" + Engine.scene + " level=" + MyStatic.level + " current=" + MyStatic.currentLevel + " unlock=" + SaveGame.GetUnlockLevel();
        GameObject player = GameObject.Find("Player");
        if (player != null)
        {
            PlayerController p = player.GetComponent<PlayerController>();
            state += " hp=" + Number(p.healthValues) + " x=" + Number(player.transform.position.x) + " y=" + Number(player.transform.position.y);
        }
        return state + " kills=" + MyStatic.countEnemy + " timeScale=" + Number(Time.timeScale) + " mute=" + MyStatic.isMute;
    }

    static string Number(float f)
    {
        return f.ToString("0.##", CultureInfo.InvariantCulture);
    }
}
