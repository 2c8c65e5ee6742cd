// Stand-in for the Unity engine and its UI and SceneManagement modules: only the members the scripts
// in src/ call, plus Engine.Frame, which plays one frame as the engine would (Start, Update, coroutines,
// then the frame's Destroy calls). No physics, rendering, hierarchy or asset loading: a touch is sent
// with GameObject.SendMessage("OnTriggerEnter", collider), and a scene is built by code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(IEnumerator routine, MonoBehaviour owner, double resumeAt)> waiting = new List<(IEnumerator, MonoBehaviour, double)>();
		static readonly List<GameObject> doomed = new List<GameObject>();
		static bool inFrame;
		static double time;

		// Plays count frames of the given seconds each; timeScale 0 holds countdowns and waits.
		public static void Frame(float seconds, int count = 1)
		{
			for (int i = 0; i < count; i++)
			{
				inFrame = true;
				Time.deltaTime = seconds * Time.timeScale;
				time += Time.deltaTime;
				var behaviours = scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
				foreach (var b in behaviours.Where(b => !b.started))
					if (b.gameObject.activeSelf)
					{
						b.started = true;
						b.Call("Start");
					}
				foreach (var b in behaviours.Where(b => b.started))
					if (b.gameObject.activeSelf)
						b.Call("Update");
				var due = waiting.Where(w => time >= w.resumeAt).ToList();
				waiting.RemoveAll(w => time >= w.resumeAt);
				foreach (var w in due)
					Run(w.routine, w.owner);
				inFrame = false;
				EndOfFrame();
			}
		}

		// Runs a coroutine up to its next WaitForSeconds and keeps it until that time has passed. It ends
		// when its owner's object is destroyed, or at a scene load.
		internal static void Run(IEnumerator routine, MonoBehaviour owner)
		{
			if (routine.MoveNext())
				waiting.Add((routine, owner, time + ((WaitForSeconds)routine.Current).seconds));
		}

		internal static void Destroy(GameObject obj)
		{
			doomed.Add(obj);
			if (!inFrame)
				EndOfFrame();
		}

		static void EndOfFrame()
		{
			foreach (var obj in doomed)
				scene.Remove(obj);
			waiting.RemoveAll(w => doomed.Contains(w.owner.gameObject));
			doomed.Clear();
		}
	}

	public class Object
	{
		public static void Destroy(Object obj) => Engine.Destroy(obj as GameObject);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject() => Engine.scene.Add(this);

		public bool activeSelf => active;

		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName, object value)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				b.Call(methodName, value);
		}

		public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.active && g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Engine.Run(routine, this);

		internal void Call(string methodName, params object[] args)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class Rigidbody : Component { }

	public class Collider : Component { }

	public class Joint : Component { }

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// Moves along the object's own axes.
		public void Translate(Vector3 translation) => position += rotation * translation;

		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

		public void Rotate(float xAngle, float yAngle, float zAngle) => rotation *= Quaternion.Euler(new Vector3(xAngle, yAngle, zAngle));
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 back => new Vector3(0, 0, -1);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		// Degrees about Z first, then X, then Y, as Unity applies them.
		public static Quaternion Euler(Vector3 euler) => Axis(euler.y, 0, 1, 0) * Axis(euler.x, 1, 0, 0) * Axis(euler.z, 0, 0, 1);

		static Quaternion Axis(float degrees, float ax, float ay, float az)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var p = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(p.x, p.y, p.z);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>();

		public static bool GetKey(string name) => held.Contains(name);

		// The stand-in's keyboard: a key stays held until it is let go.
		public static void SetKey(string name, bool down)
		{
			if (down)
				held.Add(name);
			else
				held.Remove(name);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		static Scene active;

		// The build settings' scene list, in build-index order; whoever builds the game fills it.
		public static string[] scenesInBuild = new string[0];

		public static Scene GetActiveScene() => active;

		// Ends the current scene's objects and their coroutines; the new scene's objects are built by code.
		public static void LoadSceneAsync(string sceneName)
		{
			foreach (var obj in Engine.scene.ToList())
				Object.Destroy(obj);
			Engine.waiting.Clear();
			active = new Scene { name = sceneName };
		}

		public static void LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(scenesInBuild[sceneBuildIndex]);
	}
}

// These namespaces are only named by the scripts' using lines; a type keeps each in the assembly.
namespace UnityEngine.EventSystems { class NamespaceOnly { } }

namespace UnityEngine.Advertisements { class NamespaceOnly { } }
