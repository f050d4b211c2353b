// Stand-in for the Unity engine: what src/ and the example call, and its frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public struct Vector2(float x, float y)
{
    public float x = x, y = y;
    public static Vector2 zero;
    public static float Distance(Vector2 a, Vector2 b) => float.Hypot(a.x - b.x, a.y - b.y);
    // A critically damped spring.
    public static Vector2 SmoothDamp(Vector2 a, Vector2 b, ref Vector2 velocity, float time) => new(Damp(a.x, b.x, ref velocity.x, time), Damp(a.y, b.y, ref velocity.y, time));
    static float Damp(float c, float t, ref float v, float s)
    {
        float w = 2 / s, k = (v + w * (c - t)) * Time.deltaTime, e = MathF.Exp(-w * Time.deltaTime);
        v = (v - w * k) * e;
        return t + (c - t + k) * e;
    }
}

public record struct Vector3(float x, float y, float z = 0)
{
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public struct Quaternion
{
    public static Quaternion identity;
}

public record struct Color(float r, float g, float b)
{
    public static Color white = new(1, 1, 1);
    public static Color HSVToRGB(float h, float s, float v)
    {
        float Channel(float n) => v - v * s * Math.Clamp(Math.Min((n + h * 6) % 6, 4 - (n + h * 6) % 6), 0, 1);
        return new(Channel(5), Channel(3), Channel(1));
    }
}

public static class Random
{
    static System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

public static class Time
{
    public static float timeScale = 1;
    /// <summary>
    /// Fixed at a sixtieth of a second times timeScale, unlike Unity, which measures each frame.
    /// </summary>
    public static float deltaTime => timeScale / 60;
}

public class WaitForSecondsRealtime(float seconds)
{
    internal float left = seconds;
}

public static class PlayerPrefs
{
    /// <summary>
    /// Kept in memory only, unlike Unity, which saves prefs to disk.
    /// </summary>
    static Dictionary<string, int> prefs = new();
    public static int GetInt(string key, int defaultValue) => prefs.GetValueOrDefault(key, defaultValue);
    public static void SetInt(string key, int value) => prefs[key] = value;
}

public static class Application
{
    public static bool hasQuit;
    public static void Quit() => hasQuit = true;
}

public class Object
{
    /// <summary>
    /// Searches inactive objects too, unlike Unity, which returns only active ones.
    /// </summary>
    public static T FindObjectOfType<T>() => SceneManager.objects.SelectMany(o => o.components.OfType<T>()).FirstOrDefault();
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = new(original.name);
        copy.transform = new() { position = position, localScale = original.transform.localScale };
        original.components.ForEach(c => copy.Add((Component)c.MemberwiseClone()));
        return copy;
    }
}

public class GameObject : Object
{
    public string name;
    public Transform transform = new();
    public bool activeSelf = true;
    internal List<Component> components = new();
    internal List<IEnumerator> routines = new();
    public GameObject(string name)
    {
        this.name = name;
        SceneManager.objects.Add(this);
    }
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
    internal Component Add(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        component.Send("Awake");
        return component;
    }
    internal void Frame()
    {
        components.OfType<MonoBehaviour>().ToList().ForEach(b => b.Frame());
        routines.RemoveAll(r => !(r.Current is WaitForSecondsRealtime wait && (wait.left -= 1 / 60f) > 0) && !r.MoveNext());
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    /// <summary>
    /// Only non-public methods are called, unlike Unity, which also calls public Awake, Start and
    /// Update.
    /// </summary>
    internal void Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class MonoBehaviour : Component
{
    bool started;
    public static void print(object message) => Console.WriteLine(message);
    public void StartCoroutine(IEnumerator routine)
    {
        routine.MoveNext();
        gameObject.routines.Add(routine);
    }
    internal void Frame()
    {
        if (!started)
        {
            started = true;
            Send("Start");
        }
        Send("Update");
    }
}

public class Transform
{
    public Vector3 position, localScale = new(1, 1, 1);
    // Positions are world positions, so a parent moves nothing.
    public void SetParent(Transform parent) { }
    public Vector3 TransformPoint(Vector3 p) => new(position.x + p.x * localScale.x, position.y + p.y * localScale.y, position.z + p.z * localScale.z);
}

public class Camera : Component
{
    public Color backgroundColor;
    /// <summary>
    /// Any camera counts, unlike Unity, which needs the MainCamera tag.
    /// </summary>
    public static Camera main => FindObjectOfType<Camera>();
}

public class SpriteRenderer : Component
{
    public Color color;
}
