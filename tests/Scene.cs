using System.IO;
using UnityEngine;

// The engine's state is static: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The example's scene, started from empty saved settings as on a first start; log holds what it wrote.
/// </summary>
public static class Scene
{
    public static StringWriter log;

    public static void Empty()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        log = new StringWriter();
        System.Console.SetOut(log);
    }

    public static void Start()
    {
        Program.BuildScene();
        Engine.RunFrame(0.1f);
    }

    public static T Get<T>(string _objectName) where T : Component
    {
        return GameObject.Find(_objectName).GetComponent<T>();
    }
}
