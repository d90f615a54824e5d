// A plain stand-in for Unity's API, not the engine: only the members that src/ and the host call.
using System.Reflection;
namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public override string ToString() => FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
}

public static class Mathf
{
    public static float Sqrt(float f) => MathF.Sqrt(f);
    public static float Pow(float f, float p) => MathF.Pow(f, p);
}

public static class Time { public static float deltaTime = 0.02f; }

public enum KeyCode { R }

public static class Input
{
    public static string held = "";
    /// <summary>
    /// This is true on every frame the key is held, unlike Unity, where GetKeyDown is true only on
    /// the frame the key is pressed.
    /// </summary>
    public static bool GetKeyDown(KeyCode key) => held.Contains(key.ToString().ToLower());
    public static float GetAxis(string axis) => axis == "Horizontal" ? Key('d') - Key('a') : Key('w') - Key('s');
    static float Key(char c) => held.Contains(c) ? 1 : 0;
}

public class GameObject
{
    public static List<GameObject> all = new();
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    public List<Component> components = new();
    public GameObject() => all.Add(this);
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string t) => tag == t;
    public void SetActive(bool value) => activeSelf = value;
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in components)
            c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                ?.Invoke(c, value == null ? null : new[] { value });
    }
}

public class Transform
{
    public Vector3 position, eulerAngles;
    /// <summary>
    /// This adds the angles without wrapping, unlike Unity, which rotates by quaternion and reports
    /// eulerAngles within 0 to 360.
    /// </summary>
    public void Rotate(Vector3 eulers) => eulerAngles += eulers;
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class Rigidbody : Component { public Vector3 velocity; }
public class Collider : Component { }
