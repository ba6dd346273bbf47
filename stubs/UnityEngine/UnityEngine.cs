// A stand-in for the Unity engine, not the engine: only the members the game's scripts call,
// and Engine, the least a host (example/) needs to load scenes and run frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's side: the scene list, the objects of the loaded scene, held keys and the frame.
	/// </summary>
	public static class Engine
	{
		public static List<(string name, Action build)> scenes = new List<(string name, Action build)>();

		public static List<GameObject> objects = new List<GameObject>();

		public static HashSet<KeyCode> held = new HashSet<KeyCode>();

		internal static List<GameObject> dying = new List<GameObject>();

		internal static int pending = -1;

		public static void Load(int index)
		{
			pending = -1;
			objects.Clear();
			Application.loadedLevel = index;
			scenes[index].build();
		}

		/// <summary>
		/// Start once then Update for each behaviour of an active object; destroys and loads last.
		/// </summary>
		public static void Frame()
		{
			Input.last = Input.now;
			Input.now = new HashSet<KeyCode>(held);
			foreach (GameObject gameObject in objects.ToList())
			{
				foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>())
				{
					if (gameObject.activeSelf && !behaviour.started)
					{
						behaviour.started = true;
						// Unity skips Start and Update for a behaviour whose enabled is false;
						// this stub ignores enabled and checks only the object's activeSelf.
						behaviour.Call("Start", null);
					}
					if (gameObject.activeSelf)
					{
						behaviour.Call("Update", null);
					}
				}
			}
			objects.RemoveAll(dying.Contains);
			dying.Clear();
			if (pending >= 0)
			{
				Load(pending);
			}
		}
	}

	public class Object
	{
		public static void Destroy(Object obj)
		{
			// Destroying a component does nothing here, while Unity removes that component from
			// its object.
			if (obj is GameObject gameObject)
			{
				Engine.dying.Add(gameObject);
			}
		}
	}

	public class GameObject : Object
	{
		public string name;

		public string tag = "Untagged";

		public bool activeSelf = true;

		public Transform transform;

		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return this.components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			this.activeSelf = value;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.activeSelf && o.name == name);
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in this.components.OfType<MonoBehaviour>())
			{
				// A message with no receiving method is silently dropped here, whereas Unity by
				// default logs an error.
				if (this.activeSelf && Engine.objects.Contains(this))
				{
					behaviour.Call(methodName, value);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Animator : Behaviour
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal void Call(string methodName, object value)
		{
			// Only public methods are found here; Unity also calls private Start, Update and
			// message methods.
			MethodInfo method = this.GetType().GetMethod(methodName);
			method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public enum KeyCode
	{
		UpArrow,
		DownArrow,
		LeftArrow,
		RightArrow,
		Space
	}

	public static class Input
	{
		internal static HashSet<KeyCode> now = new HashSet<KeyCode>();

		internal static HashSet<KeyCode> last = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return now.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return now.Contains(key) && !last.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return last.Contains(key) && !now.Contains(key);
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index)
		{
			Engine.pending = index;
		}

		public static void LoadLevel(string name)
		{
			Engine.pending = Engine.scenes.FindIndex(scene => scene.name == name);
		}
	}

	/// <summary>
	/// Kept in memory for the run; a key never set reads 0.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object value) && value is int number ? number : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static float GetFloat(string key)
		{
			return values.TryGetValue(key, out object value) && value is float number ? number : 0;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
	}

	public class Text : MonoBehaviour
	{
		public string text;
	}
}
