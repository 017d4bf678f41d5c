// A plain stand-in for the Unity engine: only the members that the scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class HeaderAttribute : System.Attribute { public HeaderAttribute(string header) { } }
public class Sprite { } // blank placeholder art
public class WaitForSeconds(double seconds) { public double left = seconds; }
public struct Vector3 { public float x, y, z; public static Vector3 one => new() { x = 1, y = 1, z = 1 }; }
public class Transform { public Vector3 localScale; }
public static class Time { public static float deltaTime; }

public static class Mathf
{
    public static int FloorToInt(float f) => (int)System.Math.Floor(f);
    public static int Clamp(int value, int min, int max) => System.Math.Clamp(value, min, max);
}

public class Component
{
    public GameObject gameObject;
    public bool enabled = true;
    public Transform transform => gameObject.transform;
    public bool CompareTag(string tag) => gameObject.tag == tag;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Removes the object from the scene at once; Unity's Destroy waits until the end of the
    /// current frame.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
}

public class SpriteRenderer : Component { public Sprite sprite; }
public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; }
public class Collider2D : Component { public List<Collider2D> touching = new(); } // stands in for physics

public class MonoBehaviour : Component
{
    internal List<IEnumerator> routines = new();
    public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add(routine); }
    internal void Send(string message, params object[] args) =>
        GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class GameObject
{
    public static List<GameObject> scene = new();
    public string tag;
    public Transform transform = new();
    internal List<Component> components = new();
    /// <summary>
    /// The string becomes the tag here, while Unity's constructor sets the object's name and leaves
    /// the tag Untagged.
    /// </summary>
    public GameObject(string tag = "Untagged") { this.tag = tag; scene.Add(this); }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        (component as MonoBehaviour)?.Send("Awake");
        return component;
    }

    // One frame in Unity's order; a destroyed object still ends it.
    public static void Frame(float seconds)
    {
        Time.deltaTime = seconds;
        var scripts = scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
        var routines = scripts.SelectMany(s => s.routines.Select(r => (s, r))).ToArray();
        foreach (var script in scripts)
            foreach (var collider in script.gameObject.components.OfType<Collider2D>())
                foreach (var other in collider.touching)
                    if (collider.enabled && other.enabled) script.Send("OnTriggerStay2D", other);
        // Update goes to every script, even one with enabled false, which Unity would skip.
        foreach (var script in scripts) script.Send("Update");
        foreach (var (script, routine) in routines)
            if (routine.Current is WaitForSeconds wait && wait.left > 0) wait.left -= seconds;
            else if (!routine.MoveNext()) script.routines.Remove(routine);
    }
}
