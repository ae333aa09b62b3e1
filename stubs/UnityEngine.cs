// Stand-in for the Unity engine: what the scripts call, and GameObject and Frame for a host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
namespace UnityEngine.UI { }
namespace UnityEngine {
public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
public class HideInInspector : Attribute;
public class SerializeField : Attribute;
public class GameObject {
	static List<GameObject> all = [];
	internal List<Component> parts = [];
	public Transform transform;
	public GameObject(GameObject parent = null) {
		all.Add(this);
		transform = AddComponent<Transform>();
		transform.parent = parent?.transform;
	}
	public T AddComponent<T>() where T : Component, new() {
		var c = new T { gameObject = this };
		parts.Add(c);
		c.Call("Awake");
		return c;
	}
	public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
	internal IEnumerable<Component> Tree() => parts.Concat(all.Where(g => g.transform.parent == transform).SelectMany(g => g.Tree()));
	public static void Frame(float deltaTime) {
		Time.deltaTime = deltaTime;
		foreach (var c in all.SelectMany(g => g.parts).Where(c => !c.started).ToList()) { c.started = true; c.Call("Start"); }
		foreach (var c in all.SelectMany(g => g.parts).ToList()) if (c.gameObject.parts.Contains(c)) c.Call("Update");
	}
}
/// <summary>
/// Removes the component at once, unlike Unity, which completes destruction after the current
/// frame's updates.
/// </summary>
public class Object { public static void Destroy(Component c) => c.gameObject.parts.Remove(c); }
public class Component : Object {
	internal bool started;
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	public T[] GetComponentsInChildren<T>() => gameObject.Tree().OfType<T>().ToArray();
	internal void Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}
public class MonoBehaviour : Component {
	/// Runs the routine through.
	public void StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) ; }
}
/// LookAt keeps the up it is given; TransformPoint ignores rotation.
public class Transform : Component {
	public Transform parent;
	public Vector3 localPosition, localScale = new(1, 1, 1), forward = Vector3.forward, up = new(0, 1, 0);
	public Vector3 position => TransformPoint(new());
	public Vector3 TransformPoint(Vector3 p) {
		var l = localPosition + new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
		return parent?.TransformPoint(l) ?? l;
	}
	public void LookAt(Vector3 target, Vector3 worldUp) => (forward, up) = ((target - position).normalized, worldUp);
}
public struct Vector3(float x, float y, float z) {
	public float x = x, y = y, z = z;
	public static Vector3 forward => new(0, 0, 1);
	public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
	/// <summary>
	/// A zero vector gives NaN here, unlike Unity, which returns the zero vector for very small
	/// magnitudes.
	/// </summary>
	public Vector3 normalized => this * (1 / magnitude);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
	public static Vector3 operator -(Vector3 a) => a * -1;
	public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
	public static Vector3 operator *(float f, Vector3 a) => a * f;
	public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}
public struct Bounds { public Vector3 min, max; }
public class Mesh { public Bounds bounds; }
public class MeshFilter : Component { public Mesh sharedMesh; }
public static class Mathf {
	public const float PI = MathF.PI;
	public static float Min(float a, float b) => MathF.Min(a, b);
	public static float Max(float a, float b) => MathF.Max(a, b);
	public static float Sin(float a) => MathF.Sin(a);
	public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}
public static class Random {
	static float N() => System.Random.Shared.NextSingle() - .5f;
	/// <summary>
	/// Each axis lies in −0.5..0.5, a cube, unlike Unity, which picks a point within a sphere of
	/// radius 1.
	/// </summary>
	public static Vector3 insideUnitSphere => new(N(), N(), N());
}
public static class Time { public static float deltaTime; }
public static class Debug {
	public static void Log(object message) => Console.WriteLine(message);
	public static void LogError(object message) => Log(message);
}
public static class JsonUtility {
	static JsonSerializerOptions o = new() { IncludeFields = true };
	public static string ToJson(object obj) => JsonSerializer.Serialize(obj, o);
	public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, o);
}
/// <summary>
/// Values live only in memory for this process, unlike Unity, which saves them to disk.
/// </summary>
public static class PlayerPrefs {
	static Dictionary<string, string> values = [];
	public static string GetString(string key, string defaultValue) => values.GetValueOrDefault(key, defaultValue);
	public static void SetString(string key, string value) => values[key] = value;
}
/// Sends when made.
public class WWW {
	public string text, error;
	public WWW(string url, byte[] postData = null) {
		try {
			var h = new HttpClient();
			var r = postData == null ? h.GetAsync(url).Result : h.PostAsync(url, new ByteArrayContent(postData)).Result;
			text = r.Content.ReadAsStringAsync().Result;
			if (!r.IsSuccessStatusCode) error = "" + r.StatusCode;
		} catch (Exception e) { error = e.Message; }
	}
}
}
