// A plain stand-in for the Unity engine: only the members the project calls. It draws, plays and
// simulates nothing; the example or a test sends the engine's messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static float Distance(Vector3 a, Vector3 b) =>
        MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
}

/// <summary>
/// All four colours are the same default value in this stub, unlike Unity, where each has its own
/// channel values.
/// </summary>
public struct Color { public static readonly Color yellow, red, black, blue; }

public class SerializeField : Attribute { }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Gizmos
{
    public static Color color { get; set; }
    public static void DrawSphere(Vector3 center, float radius) { }
    public static void DrawLine(Vector3 from, Vector3 to) { }
}

// Held in memory; a key never set reads its default.
public static class PlayerPrefs
{
    static readonly Dictionary<string, object> values = new Dictionary<string, object>();

    static T Get<T>(string key, T defaultValue) =>
        values.TryGetValue(key, out object value) && value is T saved ? saved : defaultValue;

    public static void SetInt(string key, int value) => values[key] = value;
    public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
    public static void SetFloat(string key, float value) => values[key] = value;
    public static float GetFloat(string key, float defaultValue = 0f) => Get(key, defaultValue);
    public static void SetString(string key, string value) => values[key] = value;
    public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
}

public class GameObject
{
    public string name;
    public readonly Transform transform;
    public bool activeSelf { get; private set; } = true;
    readonly List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
    }

    // Calls no Awake: the engine sends it once the scene's fields are set.
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// Only sets the flag here: unlike Unity, no OnEnable or OnDisable is sent.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;

    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components.ToArray())
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A message that no component takes is ignored in this stub, whereas Unity's
            // SendMessage by default logs an error when nothing receives it.
            method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position;
    readonly List<Transform> children = new List<Transform>();

    /// <summary>
    /// This stub adds the transform to the new parent without removing it from the old one, unlike
    /// Unity, where a transform has one parent at a time.
    /// </summary>
    public void SetParent(Transform parent) => parent.children.Add(this);

    public Transform FindChild(string name) => children.Find(child => child.gameObject.name == name);

    public T GetComponentInChildren<T>() where T : class =>
        GetComponent<T>() ?? children.Select(child => child.GetComponentInChildren<T>()).FirstOrDefault(found => found != null);
}

public class Material { public string name; }

public class Renderer : Component { public Material material; }

// A box of the given size, centred on its object's position.
public class Collider : Component
{
    public bool isTrigger;
    public Vector3 size = new Vector3(1, 1, 1);

    public Vector3 ClosestPointOnBounds(Vector3 point)
    {
        Vector3 c = transform.position;
        return new Vector3(Math.Clamp(point.x, c.x - size.x / 2, c.x + size.x / 2),
            Math.Clamp(point.y, c.y - size.y / 2, c.y + size.y / 2), Math.Clamp(point.z, c.z - size.z / 2, c.z + size.z / 2));
    }
}

public class AudioSource : Component
{
    public bool isPlaying { get; private set; }
    public void Play() => isPlaying = true;
    public void Pause() => isPlaying = false;
    public void UnPause() => isPlaying = true;
}
