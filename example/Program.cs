// Example host: does Unity's part for the game's scripts. It builds the scene (Scene.Load), runs the
// stand-in player loop, and takes commands that stand for what Unity would deliver (a click, an SDK
// callback, a purchase). Each argument is one command; with none, commands are read one a line.
using System;
using System.Collections.Generic;
using UnityEngine;

static partial class Program
{
    static readonly SortedDictionary<string, (string help, Action<string[]> run)> Commands =
        new SortedDictionary<string, (string, Action<string[]>)>();

    static void Add(string name, string help, Action<string[]> run)
    {
        Commands[name] = (help, run);
    }

    static int Main(string[] args)
    {
        Add("help", "list the commands", a =>
        {
            foreach (var c in Commands) Console.WriteLine($"  {c.Key,-22} {c.Value.help}");
        });
        Add("tick", "tick [frames]: run the player loop", a => EngineHost.Tick(a.Length > 0 ? int.Parse(a[0]) : 1));
        RegisterConfig();
        RegisterStore();
        RegisterAds();
        RegisterRewards();
        RegisterAnimation();
        RegisterAnalytics();
        RegisterAndroid();
        Scene.Load();
        IEnumerable<string> lines = args.Length > 0 ? args : ReadLines();
        int failed = 0;
        foreach (string line in lines)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (!Commands.TryGetValue(words[0], out var command))
            {
                Console.WriteLine($"unknown command '{words[0]}'; try help");
                failed++;
                continue;
            }
            Console.WriteLine($"> {line}");
            try { command.run(words[1..]); }
            catch (Exception e) { Console.WriteLine($"error: {e.GetType().Name}: {e.Message}"); failed++; }
        }
        return failed == 0 ? 0 : 1;
    }

    static IEnumerable<string> ReadLines()
    {
        string line;
        while ((line = Console.ReadLine()) != null) yield return line;
    }
}
