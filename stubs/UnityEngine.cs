// Stand-in for the Unity engine: it draws nothing, and Time.Advance runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
		internal GameObject owner;
		public static implicit operator bool(Object o) => o is not null && (o.owner is null || GameObject.scene.Contains(o.owner));
		public static void Destroy(GameObject o, float t = 0) => Time.pending.Enqueue(o.Kill, Time.time + t);
		/// <summary>
		/// Unity's Instantiate clones the original with all its components and field values; this
		/// stub makes a new object with only a fresh T at position, copying no fields and ignoring
		/// rotation.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component, new() {
			var clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			return clone.AddComponent<T>();
		}
		public static T[] FindObjectsOfType<T>() => GameObject.scene.SelectMany(o => o.components.OfType<T>()).ToArray();
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new();
		internal readonly List<Component> components = new();
		public Transform transform;
		public GameObject(string name) { this.name = name; owner = this; scene.Add(this); transform = AddComponent<Transform>(); }
		public T AddComponent<T>() where T : Component, new() { var c = new T { owner = this }; components.Add(c); return c; }
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => scene.Find(o => o.name == name);
		/// <summary>
		/// A name that no component declares is skipped silently here, whereas Unity's default
		/// SendMessage reports an error for a missing receiver.
		/// </summary>
		public void SendMessage(string method) {
			foreach (var c in components)
				c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
		}
		internal void Kill() { scene.Remove(this); foreach (var child in transform.children) child.gameObject.Kill(); }
	}

	public class Component : Object {
		public GameObject gameObject => owner;
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() where T : Component =>
			GetComponent<T>() ?? transform.children.Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c);
		public void BroadcastMessage(string method) { gameObject.SendMessage(method); foreach (var child in transform.children) child.BroadcastMessage(method); }
	}

	public class MonoBehaviour : Component {
		public bool enabled = true;
		public void Invoke(string method, float delay) => Time.pending.Enqueue(() => gameObject.SendMessage(method), Time.time + delay);
	}

	public class Transform : Component {
		/// <summary>
		/// A plain field here: unlike in Unity, a child's position does not follow its parent.
		/// </summary>
		public Transform parent;
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 up => Vector3.up;
		internal List<Transform> children => GameObject.scene.Select(o => o.transform).Where(t => t.parent == this).ToList();
		public List<Transform>.Enumerator GetEnumerator() => children.GetEnumerator();
	}

	public class Rigidbody : Component { public Vector3 velocity, angularVelocity; }
	public class AudioClip : Object { public float length; }
	public class AudioSource : Component { public AudioClip clip; public float pitch; public void Play() => Console.WriteLine($"{name} plays {clip.name} at {pitch}"); }
	public class ParticleEmitter : Component { public bool emit; public void Emit() => Console.WriteLine($"{name} emits"); }

	public record struct Vector3(float x, float y, float z) { public static Vector3 up => new(0, 1, 0); }
	/// <summary>
	/// Returns identity for any input, unlike Unity, which computes the rotation between the two
	/// vectors.
	/// </summary>
	public struct Quaternion { public static Quaternion identity; public static Quaternion FromToRotation(Vector3 from, Vector3 to) => identity; }
	public struct Matrix4x4 { public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) => default; }
	public record struct Rect(float x, float y, float width, float height);

	public static class GUI {
		public static Matrix4x4 matrix;
		public static string pressed;
		public static bool Button(Rect position, string text) => text == pressed;
	}
	public static class Screen { public static int width = 1280, height = 800; }
	public static class Application { public static void Quit() => Console.WriteLine("Application.Quit"); }
	public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }

	public static class Time {
		public static float time, timeScale = 1;
		internal static readonly PriorityQueue<Action, float> pending = new();
		public static void Advance(float seconds) {
			var end = time + seconds;
			while (pending.TryPeek(out _, out time) && time <= end) pending.Dequeue()();
			time = end;
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene(string name) {
			Console.WriteLine($"SceneManager.LoadScene {name}");
			GameObject.scene.Clear();
			Time.pending.Clear();
		}
	}
}

namespace UnityEngine.UI { public class Image : MonoBehaviour { } }
