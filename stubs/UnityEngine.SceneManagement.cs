// Stand-in for Unity's scenes: the example sets the builders of the build's scenes.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public record struct Scene(int buildIndex);

public static class SceneManager
{
    public static Action[] scenes;
    public static List<GameObject> objects = new();
    static Scene active;
    public static Scene GetActiveScene() => active;
    public static void LoadScene(int buildIndex)
    {
        objects.Clear();
        active.buildIndex = buildIndex;
        scenes[buildIndex]();
    }
    public static void Frame() => objects.FindAll(o => o.activeSelf).ForEach(o => o.Frame());
}
