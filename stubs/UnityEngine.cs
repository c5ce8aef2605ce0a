// A plain stand-in for the Unity engine: only what the scripts and the example use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    public string tag;
    public bool activeSelf = true;
    readonly List<Component> components = new();

    public GameObject() => AddComponent<Transform>();

    /// <summary>
    /// Only sets the flag; Unity's SetActive also calls OnEnable or OnDisable on the object's
    /// scripts, which this stub does not.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        Call(component, "Awake");
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// A component with no method of that name is skipped without a word, unlike Unity, whose
    /// SendMessage by default logs an error when no script receives it.
    /// </summary>
    public void SendMessage(string methodName, params object[] value)
    {
        foreach (Component component in components.ToArray())
            Call(component, methodName, value);
    }

    // Calls a script's method by name, private ones too.
    internal static void Call(object target, string methodName, params object[] value) =>
        target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, value);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => GetComponent<Transform>();
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component { }
public class Collider : Component { }
public class Rigidbody : Component { public bool isKinematic; }
public class Renderer : Component { public Material sharedMaterial; }
public class Behaviour : Component { public bool enabled = true; }

public class MonoBehaviour : Behaviour
{
    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            Time.coroutines.Add(routine);
    }

    public void Invoke(string methodName, float time) => StartCoroutine(Delay(methodName, time));

    IEnumerator Delay(string methodName, float time)
    {
        for (; time > 0; time -= Time.deltaTime)
            yield return 0;
        GameObject.Call(this, methodName);
    }

    public static void print(object message) => Console.WriteLine(message);
}

public class Collision { public GameObject gameObject; }

public class Material
{
    readonly Dictionary<string, Vector4> vectors = new();
    public void SetVector(string name, Vector4 value) => vectors[name] = value;
    public Vector4 GetVector(string name) => vectors[name];
}

public record struct Vector4(float x, float y, float z, float w);
public record struct Color(float r, float g, float b, float a);

// One straight line, from 0 at time 0 to 1 at time 1, flat outside.
public class AnimationCurve
{
    public float Evaluate(float time) => Math.Clamp(time, 0f, 1f);
}

public static class Time
{
    public static float timeScale = 1f;
    public static float deltaTime { get; private set; }
    internal static readonly List<IEnumerator> coroutines = new();

    // Not Unity's: one frame of the loop, the given real seconds long.
    public static void Frame(float seconds)
    {
        deltaTime = seconds * timeScale;
        foreach (IEnumerator routine in coroutines.ToArray())
            if (!routine.MoveNext())
                coroutines.Remove(routine);
    }
}
