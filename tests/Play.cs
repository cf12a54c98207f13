using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game from scene 0 through the example host and plays typed commands, keeping every
/// printed line.
/// </summary>
public abstract class Play
{
    protected readonly List<string> lines = new List<string>();

    protected Play()
    {
        Engine.Print = lines.Add;
        Program.Start();
    }

    protected void Do(params string[] commands)
    {
        foreach (string command in commands) Program.Command(command);
    }

    protected int Count(string line) { return lines.Count(l => l == line); }

    /// <summary>Holds Escape down for that many seconds, then lets it go.</summary>
    protected void HoldEscape(string seconds)
    {
        Engine.keys.Add(KeyCode.Escape);
        Do("wait " + seconds);
        Engine.keys.Remove(KeyCode.Escape);
    }

    protected static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

    /// <summary>From the menu, or in the yard, through the yard: the bugs, the litter, the mower and Next.</summary>
    protected void ClearYard(bool fromMenu = true)
    {
        if (fromMenu) Do("wait 8", "tap PlayBtn", "wait 2");
        for (int i = 1; i <= 5; i++) Do("tap Bug" + i);
        Do("wait 1");
        foreach (string piece in new[] { "GarbageOne", "GarbageTwo", "GarbageThree", "GarbageFour", "GarbageFive", "GarbageSix", "GarbageSeven" })
            Do("drag " + piece + " Dustbin", "wait 1");
        Do("wait 4", "tap BtnNext", "wait 1");
    }
}
