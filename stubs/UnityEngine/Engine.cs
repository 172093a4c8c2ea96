// A stand-in for the Unity engine, which these machines cannot have: objects, components, script
// messages, coroutines, the frame loop, input, vectors and colours. No physics, rendering or sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// Removal is immediate and applies only to a GameObject. A Component passed here stays in
    /// place, whereas Unity destroys that component, and Unity delays every destruction to the end
    /// of the frame.
    /// </summary>
    public static void Destroy(Object obj) => GameObject.live.Remove(obj as GameObject);

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)");
        foreach (var component in original.components.Skip(1))
        {
            // MemberwiseClone keeps each field as it stands, so a script field pointing at the
            // original's own object still points there. Unity repoints such references to the
            // clone.
            var clone = (Component)component.MemberwiseClone();
            clone.gameObject = copy;
            if (clone is Renderer renderer)
            {
                renderer.material = new Material { color = renderer.material.color };
            }
            copy.components.Add(clone);
        }
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return copy;
    }

    public static T[] FindObjectsOfType<T>() => GameObject.live.SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
}

public class GameObject : Object
{
    internal static List<GameObject> live = new();
    internal List<Component> components = new();
    public string tag = "Untagged";
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        live.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// A method name that no script has is ignored here, whereas Unity by default logs an error
    /// saying there is no receiver.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var script in components.OfType<MonoBehaviour>().ToList())
        {
            script.Call(methodName, value);
        }
    }

    public static GameObject Find(string name) => live.FirstOrDefault(g => g.name == name);
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;

    public void Translate(Vector3 translation) => position = position + rotation * translation;

    public void Rotate(Vector3 axis, float angle) => rotation = rotation * Quaternion.AngleAxis(angle, axis);
}

public class Renderer : Component
{
    public Material material = new Material();
}

public class Material
{
    public Color color = Color.white;
}

public class Collider : Component
{
}

public class Collision
{
}

public class AudioSource : Component
{
    public bool isPlaying { get; private set; }

    public void Play() => isPlaying = true;
}

public class MonoBehaviour : Component
{
    internal static List<(MonoBehaviour owner, IEnumerator routine, int due)> routines = new();
    internal bool started;

    internal void Call(string methodName, object value = null)
    {
        var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
    }

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            var wait = routine.Current as WaitForSeconds;
            routines.Add((this, routine, Application.frame + (wait == null ? 1 : (int)Math.Round(wait.seconds * 60))));
        }
    }
}

public class WaitForSeconds
{
    internal float seconds;

    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public static class Application
{
    internal static int frame;

    public static event Action quitting;

    public static void Quit() => quitting?.Invoke();

    // The host's frame loop: one frame, 1/60 s, with these keys held.
    public static void RunFrame(params KeyCode[] keys)
    {
        Input.held = keys;
        var scripts = Object.FindObjectsOfType<MonoBehaviour>();
        foreach (var script in scripts.Where(s => !s.started))
        {
            script.started = true;
            script.Call("Start");
        }
        foreach (var script in scripts.Where(s => GameObject.live.Contains(s.gameObject)))
        {
            script.Call("Update");
        }
        frame++;
        foreach (var routine in MonoBehaviour.routines.Where(r => r.due <= frame).ToList())
        {
            MonoBehaviour.routines.Remove(routine);
            if (GameObject.live.Contains(routine.owner.gameObject))
            {
                routine.owner.StartCoroutine(routine.routine);
            }
        }
    }
}

public static class Input
{
    internal static KeyCode[] held = new KeyCode[0];

    public static bool GetKey(KeyCode key) => held.Contains(key);

    /// <summary>
    /// An unknown name gives false here, whereas Unity throws. Unity also takes its own key names,
    /// such as "left shift", rather than KeyCode names.
    /// </summary>
    public static bool GetKey(string name) => Enum.TryParse(name, true, out KeyCode key) && GetKey(key);
}

public enum KeyCode
{
    W, S, A, D, T, R, Space, LeftShift, UpArrow, DownArrow, LeftArrow, RightArrow, Escape
}

public static class Random
{
    static readonly System.Random random = new System.Random();

    /// <summary>
    /// maxInclusive is never reached here, because NextDouble stays below 1. Unity's float Range
    /// can return it.
    /// </summary>
    public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 forward => new Vector3(0, 0, 1);
    public static Vector3 up => new Vector3(0, 1, 0);
    public static Vector3 left => new Vector3(-1, 0, 0);
    public static Vector3 right => new Vector3(1, 0, 0);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

    internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
}

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);

    public static Vector2 up => new Vector2(0, 1);
    public static Vector2 down => new Vector2(0, -1);

    public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}

public struct Quaternion
{
    public float x, y, z, w;

    public Quaternion(float x, float y, float z, float w) => (this.x, this.y, this.z, this.w) = (x, y, z, w);

    public static Quaternion identity => new Quaternion(0, 0, 0, 1);

    public static Quaternion AngleAxis(float angle, Vector3 axis)
    {
        var half = angle * Math.PI / 360;
        var scale = (float)(Math.Sin(half) / Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z));
        return new Quaternion(axis.x * scale, axis.y * scale, axis.z * scale, (float)Math.Cos(half));
    }

    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
        a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
        a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
        a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
        a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

    // v + w t + u × t, where u is the vector part and t = 2 u × v
    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
        var u = new Vector3(q.x, q.y, q.z);
        var t = Vector3.Cross(u, v) * 2;
        return v + t * q.w + Vector3.Cross(u, t);
    }
}

public struct Color
{
    public float r, g, b, a;

    public Color(float r, float g, float b, float a = 1) => (this.r, this.g, this.b, this.a) = (r, g, b, a);

    public static Color black => new Color(0, 0, 0);
    public static Color blue => new Color(0, 0, 1);
    public static Color cyan => new Color(0, 1, 1);
    public static Color green => new Color(0, 1, 0);
    public static Color grey => new Color(0.5f, 0.5f, 0.5f);
    public static Color magenta => new Color(1, 0, 1);
    public static Color red => new Color(1, 0, 0);
    public static Color white => new Color(1, 1, 1);
    public static Color yellow => new Color(1, 0.92156863f, 0.015686275f);

    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
}
