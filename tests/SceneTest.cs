using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Gives each test an empty scene, empty PlayerPrefs and a captured console, and builds the
/// objects a scene would hold.
/// </summary>
public abstract class SceneTest : IDisposable
{
    private readonly StringWriter console = new StringWriter();

    protected SceneTest()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        Console.SetOut(this.console);
    }

    public void Dispose() => Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });

    /// <summary>What the game wrote on the console, one line each.</summary>
    protected string[] ConsoleLines => this.console.ToString().Split(Environment.NewLine);

    protected int Count(string line) => this.ConsoleLines.Count(l => l == line);

    /// <summary>An object with a sprite and a sound, as most of the game's objects have.</summary>
    protected static GameObject Obj(string name, bool active = true)
    {
        var o = new GameObject(name);
        o.AddComponent<AudioSource>();
        o.AddComponent<SpriteRenderer>();
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// The script on a new object, with each of its empty public references set to a new inactive
    /// object named after the field, as the scene would set them.
    /// </summary>
    protected static T Build<T>(string name) where T : Component
    {
        var script = Obj(name).AddComponent<T>();
        foreach (var field in typeof(T).GetFields().Where(f => f.GetValue(script) == null && typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType)))
        {
            var o = Obj(field.Name, false);
            if (field.FieldType == typeof(GameObject))
                field.SetValue(script, o);
            else if (field.FieldType == typeof(Sprite))
                field.SetValue(script, new Sprite { name = field.Name });
            else
                field.SetValue(script, o.GetComponent(field.FieldType) ?? o.AddComponent(field.FieldType));
        }
        return script;
    }

    /// <summary>
    /// Level "1" as its scene holds it: the camera, the analytics object, the start position, and
    /// the ball, with the given controller and the aim line prefab with its own.
    /// </summary>
    protected static T Level<T>(Type lineController) where T : Component
    {
        Application.LoadLevel("1");
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        new GameObject("UnityAnalyticsEvent").AddComponent<UnityAnalyticsEventSystemScript>();
        new GameObject("StartPos");
        var ball = Build<T>("Player");
        ball.gameObject.tag = "Player";
        ball.gameObject.AddComponent<Rigidbody2D>();
        var line = Host.Prefab(Obj("line"));
        line.AddComponent(lineController);
        typeof(T).GetField("line").SetValue(ball, line);
        return ball;
    }
}
