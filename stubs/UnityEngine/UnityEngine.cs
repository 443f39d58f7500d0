// A stand-in for the Unity engine: what the scripts call, and Engine, which runs frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }

public enum KeyCode { None, Space, LeftArrow, RightArrow, F, W, R, Escape }

public record struct Vector3(float x, float y, float z = 0)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public record struct Vector2(float x, float y) { public static implicit operator Vector3(Vector2 v) => new(v.x, v.y); }

public record struct Quaternion(Vector3 eulerAngles)
{
    public static Quaternion Euler(Vector3 euler) => new(euler);
    public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z));
}

public static class Time { public static float deltaTime; }

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public static class Input { public static HashSet<KeyCode> held = new(); public static bool GetKey(KeyCode key) => held.Contains(key); }

public static class Application { public static bool quit; public static void Quit() => quit = true; }

public static class Screen
{
    public static bool fullScreen;
    public static int width => fullScreen ? 1920 : 1024;
    public static int height => fullScreen ? 1080 : 768;
}

public class Transform
{
    public Vector3 position, eulerAngles, localScale = new(1, 1, 1);
    public void Rotate(Vector3 eulers) => eulerAngles += eulers;
}

public class GameObject
{
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform = new();
    internal List<Component> components = new();
    public GameObject(string name) { this.name = name; Engine.objects.Add(this); }
    public GameObject gameObject => this;
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() => Add(new T());
    internal T Add<T>(T component) where T : Component { component.gameObject = this; components.Add(component); return component; }
    public static GameObject Find(string name) => Engine.objects.Find(o => o.activeSelf && o.name == name);
    public static implicit operator bool(GameObject obj) => obj != null && Engine.objects.Contains(obj);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    /// <summary>
    /// Removes the object at once, while Unity's Destroy waits until the end of the current frame.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, activeSelf = original.activeSelf };
        copy.transform = new() { position = position, eulerAngles = rotation.eulerAngles, localScale = original.transform.localScale };
        foreach (var component in original.components) copy.Add((Component)component.MemberwiseClone());
        copy.GetComponent<Rigidbody>()?.velocity = default;
        return copy;
    }
}

public class MonoBehaviour : Component { }

public class Collider : Component { }

public class Rigidbody : Component
{
    public Vector3 velocity;
    public void AddForce(float x, float y, float z) => velocity += new Vector3(x, y, z) * Time.deltaTime;
}

public class Camera : Component
{
    public float orthographicSize = 10;
    public float aspect => (float)Screen.width / Screen.height;
    /// <summary>
    /// Takes the first camera on any active object, ignoring tags, and throws when there is none,
    /// where Unity needs the MainCamera tag and gives null.
    /// </summary>
    public static Camera main => Engine.Live<Camera>()[0];
}

public static class Engine
{
    public static List<GameObject> objects = new();
    internal static bool reload;
    static Action scene;
    static HashSet<Component> started = new();

    public static void Load(Action builder)
    {
        (scene, reload) = (builder, false);
        objects.Clear();
        started.Clear();
        builder();
    }

    public static void Frame(float deltaTime)
    {
        if (reload) Load(scene);
        Time.deltaTime = deltaTime;
        foreach (var script in Live<MonoBehaviour>()) if (started.Add(script)) Send(script, "Start");
        foreach (var script in Live<MonoBehaviour>()) { Send(script, "FixedUpdate"); Send(script, "Update"); }
        foreach (var body in Live<Rigidbody>())
        {
            body.velocity += new Vector3(0, -9.81f) * deltaTime;
            body.transform.position += body.velocity * deltaTime;
        }
        var colliders = Live<Collider>();
        // OnTriggerEnter goes to every component of a, on every frame, for each pair of live
        // colliders less than one unit apart, unlike Unity, which sends it once when the overlap
        // begins.
        foreach (var a in colliders)
            foreach (var b in colliders)
                if (a != b && (a.transform.position + b.transform.position * -1) is var (x, y, z) && x * x + y * y + z * z < 1)
                    foreach (var component in a.gameObject.components) Send(component, "OnTriggerEnter", b);
    }

    internal static List<T> Live<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToList();

    static void Send(Component component, string method, params object[] args) =>
        component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, args);
}
