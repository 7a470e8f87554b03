// Tine locul lui Unity: doar ce folosesc scripturile si exemplul
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public static List<GameObject> scene = new();

    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public static GameObject Instantiate(GameObject prefab)
    {
        GameObject copy = new(prefab.name);
        copy.components = prefab.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        scene.Add(copy);
        // Start runs at once and Awake never does, unlike Unity, which calls Awake on Instantiate
        // and Start only before the copy's first Update.
        copy.SendMessage("Start");
        return copy;
    }

    /// <summary>
    /// Removal is immediate here, while Unity destroys at the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => scene.Remove(obj);
    public static T FindObjectOfType<T>() => scene.SelectMany(o => o.components).OfType<T>().FirstOrDefault();

    public object Call(string method, object[] args) => GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, args);
}

public class MonoBehaviour : Component
{
    public static List<IEnumerator> coroutines = new();

    public void StartCoroutine(string method) => coroutines.Add((IEnumerator)Call(method, null));
}

public class GameObject
{
    public string name, tag;
    public List<Component> components = new();

    public GameObject(string name) { this.name = name; AddComponent<Transform>(); }

    public Transform transform => GetComponent<Transform>();
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string other) => tag == other;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SendMessage(string method, params object[] args) => components.ToList().ForEach(c => c.Call(method, args));
}

public class Transform : Component { public Vector3 position, localScale = new(1, 1, 1); }
public class Rigidbody2D : Component { public Vector2 velocity; public Vector2 position => transform.position; }
public class SpriteRenderer : Component { public int sortingOrder; }
public class Collider2D : Component { public bool enabled = true; }
public class BoxCollider2D : Collider2D { }
public class EdgeCollider2D : Collider2D { }
public record struct Collision2D(GameObject gameObject);
public class AudioSource : Component { public void Play() => Console.WriteLine("sound: " + gameObject.name); }

/// <summary>
/// Screen points come back unchanged, unlike Unity, which converts them through the camera.
/// </summary>
public class Camera : Component { public static Camera main = new(); public Vector3 ScreenToWorldPoint(Vector3 point) => point; }

public record struct Vector2(float x, float y)
{
    /// <summary>
    /// A zero vector gives NaN components in this stub, unlike Unity, which returns zero.
    /// </summary>
    public Vector2 normalized => this * (1 / MathF.Sqrt(x * x + y * y));
    public static Vector2 operator -(Vector2 a, Vector2 b) => new(a.x - b.x, a.y - b.y);
    public static Vector2 operator *(Vector2 a, float f) => new(a.x * f, a.y * f);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public record struct Vector3(float x, float y, float z) { public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z); }

public static class Random { public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min); }

public static class PlayerPrefs
{
    public static string GetString(string key, string defaultValue) => File.Exists(key) ? File.ReadAllText(key).TrimEnd() : defaultValue;
    public static int GetInt(string key, int defaultValue) => int.Parse(GetString(key, defaultValue.ToString()));
    public static void SetString(string key, string value) => File.WriteAllText(key, value);
}

public static class Input
{
    public static KeyCode key;
    public static Touch[] touches = { };
    public static bool GetKeyDown(KeyCode code) => key == code;
    public static int touchCount => touches.Length;
    public static Touch GetTouch(int index) => touches[index];
}

public enum KeyCode { None, Escape }
public enum TouchPhase { Ended }
public record struct Touch(Vector2 position, Vector2 deltaPosition, TouchPhase phase);

public static class Application { public static bool isPlaying = true; public static void Quit() => isPlaying = false; }
