using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's scenes from saved progress, keeping what the game writes.
public abstract class JobTest
{
    protected readonly StringWriter output = new StringWriter();

    protected JobTest()
    {
        Console.SetOut(output);
    }

    // Saves the progress, then lets Loading bring up the Game scene and start it.
    protected static GameManager Play(int quest, int character = 0, int toturial = 1, int score = 0)
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("Quest", quest);
        PlayerPrefs.SetInt("Toturial", toturial);
        PlayerPrefs.SetInt("TotalScore", score);
        gameplay.count = character;
        Time.timeScale = 1;
        Program.Begin();
        Program.Run("0.04");
        return Program.Game();
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands) Program.Run(command);
    }

    // What the game has written since the last call.
    protected string Written()
    {
        string written = output.ToString();
        output.GetStringBuilder().Clear();
        return written;
    }
}
