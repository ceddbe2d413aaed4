// A plain stand-in for the Unity engine, which is not rebuilt.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object {
	public string name;
	/// <summary>
	/// The clone here is an empty GameObject with only a name and transform, and nothing is
	/// returned, unlike Unity, which copies the original's components and returns the clone.
	/// </summary>
	public static void Instantiate(Object original, Vector3 position, Quaternion rotation) =>
		new GameObject(((original as Component)?.gameObject ?? original).name + "(Clone)").transform = new() { position = position, rotation = rotation };
	/// <summary>
	/// Removal is immediate and only for GameObjects; a component passed in is left alone, unlike
	/// Unity, which destroys components too and defers removal to the frame's end.
	/// </summary>
	public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
}

public class GameObject : Object {
	public static List<GameObject> scene = new();
	public int layer;
	public Transform transform = new();
	List<Component> components = new();
	public GameObject(string name) { this.name = name; scene.Add(this); }
	public T AddComponent<T>() where T : Component, new() {
		var c = new T { gameObject = this };
		components.Add(c);
		return c;
	}
	public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
	public static GameObject Find(string name) => scene.Find(o => o.name == name);
	public void SendMessage(string methodName, object value = null) {
		foreach (var c in components)
			c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, value == null ? null : new[] { value });
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
	public AudioSource audio => gameObject.GetComponent<AudioSource>();
}
public class MonoBehaviour : Component {}
public class Rigidbody : Component { public Vector3 velocity; }
public class AudioSource : Component { public float pitch; public bool isPlaying; }
public class ParticleSystem : Component {}
public class SphereCollider : Component { public float radius; }
public class Collision { public GameObject gameObject; }
public struct RaycastHit { public Vector3 point; }

public class Transform {
	public Vector3 position;
	public Quaternion rotation;
	public void Rotate(float x, float y, float z) { rotation.eulerAngles += new Vector3(x, y, z); }
}
public struct Quaternion { public Vector3 eulerAngles; public static Quaternion identity; }

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
	public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
}

public static class LayerMask {
	static List<string> names = new() { "Default" };
	/// <summary>
	/// An unknown name is added and given the next index, unlike Unity, which returns -1.
	/// </summary>
	public static int NameToLayer(string name) {
		if (!names.Contains(name)) names.Add(name);
		return names.IndexOf(name);
	}
}

public static class Physics {
	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask) {
		hit = new();
		bool found = false;
		var d = direction * (1 / MathF.Sqrt(Vector3.Dot(direction, direction)));
		foreach (var o in GameObject.scene) {
			var s = o.GetComponent<SphereCollider>();
			if (s == null || (layerMask & 1 << o.layer) == 0) continue;
			var l = s.transform.position - origin;
			float along = Vector3.Dot(l, d), t = along - MathF.Sqrt(s.radius * s.radius - Vector3.Dot(l, l) + along * along);
			if (t >= 0 && t <= maxDistance) {
				maxDistance = t;
				hit.point = origin + d * t;
				found = true;
			}
		}
		return found;
	}
}

public static class Random {
	static System.Random random = new();
	public static float Range(float min, float max) => min + value * (max - min);
	public static float value => (float)random.NextDouble();
}

public static class Time { public static float deltaTime; }
