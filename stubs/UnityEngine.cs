// Stand-in for the Unity engine, a host that does not run here: only what the scripts and the start call.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// The body is empty here, so nothing is kept; Unity keeps the target alive across scene loads.
/// </summary>
public class Object { public static void DontDestroyOnLoad(Object target) { } }

public class Component : Object
{
    public GameObject gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class CanvasGroup : Component { public float alpha = 1; }

public class RequireComponent(Type type) : Attribute { public Type type = type; }

public class GameObject : Object
{
    static List<GameObject> objects = new();
    List<Component> components = new();
    public string name;
    public bool activeSelf { get; private set; } = true;

    public GameObject(string name) { this.name = name; objects.Add(this); }

    /// <summary>
    /// Searches every object ever created, inactive ones included, unlike Unity, which finds only
    /// active objects.
    /// </summary>
    public static GameObject Find(string name) => objects.Find(obj => obj.name == name);
    public void SetActive(bool value) { activeSelf = value; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        foreach (RequireComponent required in typeof(T).GetCustomAttributes<RequireComponent>())
            if (!components.Any(required.type.IsInstanceOfType))
                Add((Component)Activator.CreateInstance(required.type));
        return (T)Add(new T());
    }

    Component Add(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        Invoke(component, "Awake", null);
        return component;
    }

    /// <summary>
    /// A message that no component handles is dropped silently here, while Unity logs an error by
    /// default.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components.ToArray())
            Invoke(component, methodName, value);
    }

    static void Invoke(Component component, string methodName, object value)
    {
        MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        object[] args = method?.GetParameters().Length == 1 ? new[] { value } : null;
        method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
    }
}

public static class Mathf { public static float PingPong(float t, float length) => length - Math.Abs(t % (2 * length) - length); }

public static class Time
{
    static DateTime start = Process.GetCurrentProcess().StartTime;
    public static float realtimeSinceStartup => (float)(DateTime.Now - start).TotalSeconds;
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class PlayerPrefs
{
    static Dictionary<string, string> values = new();
    public static void SetString(string key, string value) { values[key] = value; }
    public static string GetString(string key, string defaultValue) => values.GetValueOrDefault(key, defaultValue);
}
