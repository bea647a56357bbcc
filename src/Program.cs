using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: gives the stand-in player the build list, loads the menu and reads typed commands.
/// </summary>
public static class Program
{
    public static void StartGame()
    {
        Player.Boot(Scenes.Menu, Scenes.House);
        SceneManager.LoadScene(0);
        // The first frame, as when the player window opens.
        Player.Frame();
    }

    private static void Main()
    {
        StartGame();
        Player.Run(Console.In);
    }
}
