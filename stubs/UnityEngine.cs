// A plain stand-in for the Unity engine: what src/ calls, and what the engine does to run scripts.
global using Vector2 = System.Numerics.Vector2;
global using Vector3 = System.Numerics.Vector3;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public record Collision2D(GameObject gameObject);

public record WaitForSeconds(float seconds);

public class Transform
{
    public Vector3 position, eulerAngles;
    /// <summary>
    /// Adds straight to the Euler angles without wrapping them, unlike Unity, whose eulerAngles
    /// reads back in 0 to 360.
    /// </summary>
    public void Rotate(Vector3 angles) => eulerAngles += angles;
}

public class GameObject
{
    public Transform transform = new();
    public string tag;
    public bool activeSelf = true;
    List<Component> components = new();
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string value) => tag == value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components.Last();
    }

    // Calls that method, private too, on each component.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in components)
            c.GetType().GetMethod(methodName, Instance | Public | NonPublic)
                ?.Invoke(c, value == null ? null : new[] { value });
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Time.Run(routine);
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public void AddForce(Vector2 force) => velocity += force * Time.deltaTime;
}

public static class Time
{
    public static float deltaTime = 0.02f, time;
    static List<(IEnumerator routine, float at)> waiting = new();

    internal static void Run(IEnumerator routine)
    {
        // Only WaitForSeconds yields work here, and any other yield fails the cast. Unity also
        // accepts null, which resumes on the next frame.
        if (routine.MoveNext()) waiting.Add((routine, time + ((WaitForSeconds)routine.Current).seconds));
    }

    // Moves the clock on; resumes the coroutines whose wait is over.
    public static void Advance(float seconds)
    {
        time += seconds;
        foreach (var w in waiting.ToArray())
            if (w.at <= time && waiting.Remove(w)) Run(w.routine);
    }
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static float GetAxis(string axisName) => axes[axisName];
}

public static class Application
{
    public static bool isPlaying = true;
    public static void Quit() => isPlaying = false;
}
