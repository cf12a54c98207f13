// The host: does the engine's part. It registers what each build index holds, loads scene 0, and
// reads one command a line from standard input: tap NAME, drag NAME TARGET, key escape,
// wait SECONDS. End of input, or the game quitting, ends the run.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line);
    }

    public static void Start()
    {
        Engine.Register(0, Menu.Build);
        Engine.Register(1, Yard.Build);
        Engine.Register(2, Category.Build);
        Engine.Register(3, Item.Build);
        Engine.Register(4, VegGarden.Build);
        Engine.Register(5, FruitGarden.Build);
        Engine.Register(6, FlowerGarden.Build);
        Engine.Boot(0);
    }

    public static void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        Engine.Print("> " + line.Trim());
        if (words[0] == "wait" && words.Length == 2)
            Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
        else if (words[0] == "key" && words.Length == 2 && words[1] == "escape")
        {
            Engine.keys.Add(KeyCode.Escape);
            Engine.Step();
            Engine.keys.Remove(KeyCode.Escape);
        }
        else if (words[0] == "tap" && words.Length == 2 && Place(words[1]) != null)
        {
            // A player taps what is in view: something still coming in is waited for, up to 2 s.
            for (int i = 0; i < 60 && !Engine.InView(Place(words[1]).Value); i++) Engine.Step();
            Drag(Place(words[1]).Value, Place(words[1]).Value);
        }
        else if (words[0] == "drag" && words.Length == 3 && Place(words[1]) != null && Place(words[2]) != null)
            Drag(Place(words[1]).Value, Place(words[2]).Value);
        else
            Engine.Print("? " + line.Trim());
    }

    static Vector3? Place(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null) return null;
        return go.transform.position;
    }

    /// <summary>Presses at one point, moves the pointer there in steps of 0.1, then releases.</summary>
    static void Drag(Vector3 from, Vector3 to)
    {
        Engine.pointer = from;
        Engine.pressed = true;
        Engine.Step();
        int steps = (int)Math.Ceiling(Vector3.Distance(from, to) / 0.1f);
        for (int i = 1; i <= steps; i++)
        {
            Engine.pointer = from + (to - from) * ((float)i / steps);
            Engine.Step();
        }
        Engine.pressed = false;
        Engine.Step();
    }
}
