using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a reset engine, empty PlayerPrefs and the menu's first selections, loads scenes
/// through the start's builders, and fails on any error the engine logged.
/// </summary>
public abstract class GameTest : IDisposable
{
    static GameTest()
    {
        Scenes.Register();
    }

    protected GameTest()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Constant.levelControllerVar = 0;
        Constant.ControlModeDecider = 0;
        Constant.ModeDecider = false;
        Constant.bikeIndex = 0;
        BikeSelectionUI.bikeNumber = 0;
    }

    public void Dispose()
    {
        Assert.Empty(Engine.Errors);
    }

    protected static T Find<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    /// <summary>Loads the main menu and runs its first frame (Start).</summary>
    protected static void Menu()
    {
        Engine.Load("MainMenu");
        Engine.Run(Engine.Step);
    }

    /// <summary>Loads the gameplay scene at that level and runs its first frame.</summary>
    protected static GamePlayUIController Level(int level)
    {
        Constant.levelControllerVar = level;
        Engine.Load(Scenes.Gameplay);
        Engine.Run(Engine.Step);
        return Find<GamePlayUIController>();
    }

    /// <summary>A level past its intro and objective, with battery and timer running.</summary>
    protected static GamePlayUIController Playing(int level)
    {
        GamePlayUIController ui = Level(level);
        Find<GameController>().Close();
        ui.ObjectiveCancel();
        return ui;
    }

    protected static void Trigger<T>(string message) where T : Component
    {
        Engine.SendMessage(Find<T>().gameObject, message, Find<BikeControl>().GetComponent<Collider>());
    }

    protected static int Count(string line)
    {
        return Engine.Logs.Count(l => l == line);
    }

    protected static int Coins
    {
        get { return PlayerPrefs.GetInt("CoinsController"); }
        set { PlayerPrefs.SetInt("CoinsController", value); }
    }
}
