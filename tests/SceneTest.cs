using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The stand-in keeps static state: each test starts from a clean scene.
public abstract class SceneTest
{
    protected SceneTest() => Host.Reset();

    // Builds an object as a scene does: inactive, its components added, the script's fields set
    // from the properties of fields, then activated.
    protected static Component Make(Type script, object fields = null, params Type[] with)
    {
        var go = new GameObject(script.Name);
        go.SetActive(false);
        foreach (var type in with) go.AddComponent(type);
        var c = go.AddComponent(script);
        foreach (var p in fields?.GetType().GetProperties() ?? new PropertyInfo[0])
            script.GetField(p.Name).SetValue(c, p.GetValue(fields));
        go.SetActive(true);
        return c;
    }

    protected static T Make<T>(object fields = null, params Type[] with) where T : Component => (T) Make(typeof(T), fields, with);

    protected static GameObject Named(string name, string tag = "Untagged") => new GameObject(name) { tag = tag };

    protected static Collider Player(string tag = "Player") => Named("joueur", tag).AddComponent<Collider>();

    protected static void Press(KeyCode key)
    {
        Host.Key(key, true);
        Host.Frame();
        Host.Key(key, false);
    }

    protected static bool Shown(string text) => Host.Drawn.Any(c => c.text == text);

    // What the action writes to the console, its log and its errors both.
    protected static string Printed(Action action)
    {
        var (output, error) = (Console.Out, Console.Error);
        var printed = new StringWriter();
        Console.SetOut(printed);
        Console.SetError(printed);
        try { action(); }
        finally
        {
            Console.SetOut(output);
            Console.SetError(error);
        }
        return printed.ToString();
    }

    // Plays frames until the condition holds, for downloads that take real time.
    protected static void Until(Func<bool> condition)
    {
        for (int i = 0; i < 500 && !condition(); i++)
        {
            Host.Frame();
            Thread.Sleep(10);
        }
        Assert.True(condition());
    }
}
