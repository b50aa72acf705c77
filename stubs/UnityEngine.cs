// A plain stand-in for the Unity engine, not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { Escape }

public class RequireComponent : Attribute
{
    /// <summary>
    /// The type is ignored here; Unity adds the required component automatically.
    /// </summary>
    public RequireComponent(Type type)
    {
    }
}

public class Transform
{
}

public struct Vector3
{
}

public class Object
{
    private bool destroyed;

    // A destroyed object equals null.
    public static bool operator ==(Object a, Object b)
    {
        return (object)a == null || a.destroyed ? (object)b == null || b.destroyed : ReferenceEquals(a, b);
    }

    public static bool operator !=(Object a, Object b)
    {
        return !(a == b);
    }

    /// <summary>
    /// Destruction happens at once here; Unity delays it until after the current update loop.
    /// </summary>
    public static void Destroy(Object obj)
    {
        (obj as Component)?.Send("OnDisable");
        (obj as Component)?.Send("OnDestroy");
        obj.destroyed = true;
        if (obj is GameObject gameObject)
        {
            GameObject.live.Remove(gameObject);
            gameObject.components.ForEach(Destroy);
        }
    }
}

public class GameObject : Object
{
    internal static readonly List<GameObject> live = new();
    internal readonly List<Component> components = new();

    public bool activeSelf { get; private set; } = true;

    public GameObject()
    {
        live.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        component.Send("Awake");
        component.Send("OnEnable");
        return component;
    }

    /// <summary>
    /// Only the flag changes here; Unity also sends OnDisable or OnEnable and stops running
    /// coroutines.
    /// </summary>
    public void SetActive(bool value)
    {
        activeSelf = value;
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }

    public T GetComponent<T>()
    {
        return gameObject.components.OfType<T>().FirstOrDefault();
    }

    internal void Send(string method)
    {
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
    }
}

public class MonoBehaviour : Component
{
    internal readonly List<Coroutine> coroutines = new();
    internal bool started;

    public Coroutine StartCoroutine(IEnumerator routine)
    {
        if (this == null) throw new ObjectDisposedException(GetType().Name);
        Coroutine coroutine = new Coroutine { routine = routine };
        coroutines.Add(coroutine);
        coroutine.Advance();
        return coroutine;
    }

    public void StopCoroutine(Coroutine coroutine)
    {
        coroutines.Remove(coroutine);
    }
}

public class Coroutine
{
    internal IEnumerator routine;
    private float wait;

    internal bool Advance()
    {
        if ((wait -= Time.deltaTime) > 0) return true;
        if (!routine.MoveNext()) return false;
        wait = routine.Current is WaitForSeconds delay ? delay.seconds : 0;
        return true;
    }
}

/// <summary>
/// Treated as a zero wait here, resuming next frame; Unity resumes at the same frame's end.
/// </summary>
public class WaitForEndOfFrame
{
}

public class WaitForSeconds
{
    internal readonly float seconds;

    public WaitForSeconds(float seconds)
    {
        this.seconds = seconds;
    }
}

public static class Time
{
    public static float timeScale = 1f;
    public static float deltaTime { get; private set; }

    public static void Frame(float unscaledSeconds, Action input)
    {
        deltaTime = unscaledSeconds * timeScale;
        Input.keyDown = null;
        List<MonoBehaviour> behaviours = GameObject.live.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
        {
            behaviour.started = true;
            behaviour.Send("Start");
        }
        input?.Invoke();
        behaviours.ForEach(b => b.Send("Update"));
        behaviours.ForEach(b => b.coroutines.RemoveAll(c => !c.Advance()));
    }
}

public static class Application
{
    public static bool quitRequested;

    public static void Quit()
    {
        quitRequested = true;
    }
}

public static class Input
{
    public static KeyCode? keyDown;

    public static bool GetKeyDown(KeyCode key)
    {
        return keyDown == key;
    }
}
