// A stand-in for the Unity engine's scene loading: the host tells how each scene is built.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    static readonly Dictionary<string, Action> scenes = new();

    public static void AddScene(string sceneName, Action build) => scenes[sceneName] = build;

    public static void LoadScene(string sceneName)
    {
        GameObject.live.Clear();
        scenes[sceneName]();
    }
}
