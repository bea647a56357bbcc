using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh as the program does, then drives it through the player's commands.
/// </summary>
public sealed class Session
{
    private readonly StringWriter output = new StringWriter();

    public Session()
    {
        Console.SetOut(output);
        AudioSystem.Instance = null;
        Program.StartGame();
        read = output.ToString().Length;
    }

    private int read;

    /// <summary>
    /// Runs the commands and returns what was printed since the last call.
    /// </summary>
    public string Do(params string[] commands)
    {
        foreach (string command in commands)
            Player.Do(command);
        string printed = output.ToString().Substring(read);
        read += printed.Length;
        return printed;
    }

    public static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }
}
