using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty world and the game's statics at their start values.</summary>
public abstract class World
{
    protected World()
    {
        Engine.Reset();
        score.docinho = 0;
        HealthControl.LIVES = 3;
        HealthControl.LIFE = 3;
        candyzilla_stats.continues = 3;
        enemyhealtlast.Healt = 1000;
    }

    /// <summary>A scene object with its tag set before its parts wake.</summary>
    protected static GameObject Make(string name, string tag, params Type[] parts)
    {
        return With(new GameObject(name) { tag = tag }, parts);
    }

    protected static GameObject Asset(string name, string tag, params Type[] parts)
    {
        GameObject o = Engine.Prefab(name);
        o.tag = tag;
        return With(o, parts);
    }

    static GameObject With(GameObject o, Type[] parts)
    {
        foreach (Type part in parts) o.AddComponent(part);
        return o;
    }

    protected static T Part<T>(GameObject o) where T : Component { return (T)o.GetComponent(typeof(T)); }

    protected static Vector3 V(float x, float y, float z) { return new Vector3(x, y, z); }

    protected static int Count(Type type) { return UnityEngine.Object.FindObjectsOfType(type).Length; }

    /// <summary>What the action wrote on standard output.</summary>
    protected static string Printed(Action action)
    {
        TextWriter old = Console.Out;
        var captured = new StringWriter();
        Console.SetOut(captured);
        try { action(); }
        finally { Console.SetOut(old); }
        return captured.ToString();
    }
}
