// The start: plays the Unity player's part. It loads "Loading" as the main menu's play button does,
// then takes one command a line from standard input and prints a status line after each.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    // The GameManager methods that the scene's buttons are wired to.
    static readonly string[] Buttons =
    {
        "StartOk", "sitOnCar", "okTutorial", "PauseMenue", "Resume", "ReStart", "nextLevel", "Home",
        "HomeSuccess", "RateUs", "WatchVideo", "cheatingOK", "pointerDown", "pointerUp", "GUIOn", "GUIOF",
        "playerHide", "playerMapTransform", "carReset", "anmation", "ImageFade"
    };

    // The optional argument is the character chosen on the main menu.
    public static void Main(string[] args)
    {
        gameplay.count = args.Length > 0 ? int.Parse(args[0]) : 0;
        Begin();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                Console.WriteLine(Run(line.Trim()));
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
        }
    }

    // As the main menu's play button does.
    public static void Begin()
    {
        GameScene.Register();
        Application.LoadLevel("Loading");
        EngineLoop.EndOfFrame();
    }

    // A number lets that many seconds pass, Escape presses the back key for one frame, Success is
    // the car reaching the finish, and a button's name taps it.
    public static string Run(string command)
    {
        GameManager game = Game();
        float seconds;
        if (float.TryParse(command, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            for (int frame = (int)Math.Round(seconds / EngineLoop.FrameLength); frame > 0; frame--) EngineLoop.Frame();
        }
        else if (command == "Escape")
        {
            Input.Press(KeyCode.Escape);
            EngineLoop.Frame();
        }
        else if (command != "Success" && !Buttons.Contains(command)) return "unknown command: " + command;
        else if (game == null) return "no GameManager loaded: " + command;
        else if (command == "Success") game.Success = true;
        else
        {
            typeof(GameManager).GetMethod(command).Invoke(game, null);
            EngineLoop.EndOfFrame();
        }
        return Status();
    }

    public static GameManager Game()
    {
        return UnityEngine.Object.FindObjectOfType(typeof(GameManager)) as GameManager;
    }

    static string Status()
    {
        string status = "scene " + Application.loadedLevelName;
        GameManager game = Game();
        if (game == null) return status + " | timeScale " + Time.timeScale;
        status += " | Level " + game.Level;
        if (game.timer_Text.enabled) status += " | timer " + game.timer_Text.text;
        if (game.instructionPopUp.activeSelf) status += " | \"" + game.inst_Text.text + "\"";
        status += " | Score " + game.Score + " | timeScale " + Time.timeScale + " | active:";
        foreach (FieldInfo field in typeof(GameManager).GetFields())
        {
            object value = field.GetValue(game);
            foreach (object item in value as GameObject[] ?? new[] { value })
            {
                GameObject shown = item as GameObject;
                if (shown != null && shown.activeInHierarchy) status += " " + shown.name;
            }
        }
        return status;
    }
}
