/*
 * Rebuilds the game from shared static state and drives its frames by hand, so tests built on it
 * run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Zenject;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example's scene afresh: the installers bind the services, GameController builds the systems.
/// </summary>
static class Scene
{
    public static SceneContext Start(bool keepPrefs = false, Action<SceneContext> configure = null)
    {
        if (!keepPrefs)
        {
            PlayerPrefs.DeleteAll();
        }
        EngineLoop.Reset();
        Contexts.sharedInstance = new Contexts();
        var context = Program.Build();
        // configure runs after the build but before the first 0.01-second tick, so its changes are
        // in place when the systems first execute.
        configure?.Invoke(context);
        EngineLoop.Tick(0.01f);
        return context;
    }

    public static T Find<T>(string name) where T : Component
    {
        // Searches inactive objects too; First throws when no object has that name.
        return UnityEngine.Object.FindObjectsOfType<T>(true).First(c => c.gameObject.name == name);
    }

    public static void Frames(int count, float deltaTime = 0.01f)
    {
        for (var i = 0; i < count; i++)
        {
            EngineLoop.Tick(deltaTime);
        }
    }

    public static string Output(Action action)
    {
        var output = Console.Out;
        var error = Console.Error;
        var writer = new StringWriter();
        // Both streams go to one writer, and the finally block puts them back even if the action
        // throws.
        Console.SetOut(writer);
        Console.SetError(writer);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(output);
            Console.SetError(error);
        }
        return writer.ToString();
    }
}
