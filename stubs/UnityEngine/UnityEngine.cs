// Stand-in for the Unity engine (a host, not rebuilt): only what the scripts call.
// Time.Advance stands in for Unity's player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.SceneManagement { }
namespace UnityEngine.UI { }
namespace UnityEngine.Serialization { }

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		// Copies the original's GameObject with its components; returns the copy of the original.
		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject source = (original as Component).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			T result = null;
			foreach (Component component in source.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				copy.Attach(clone);
				if (component == original)
					result = clone as T;
			}
			return result;
		}

		public static void DestroyImmediate(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject gameObject)
				foreach (Component component in gameObject.components)
					component.destroyed = true;
		}

		// No scenes are loaded here.
		public static void DontDestroyOnLoad(Object target)
		{
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
		}

		// As in Unity: Awake, then Start unless Awake destroyed the object.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			Attach(component);
			return component;
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				MonoBehaviour.live.Add(behaviour);
				behaviour.Send("Awake");
				if (!behaviour.destroyed)
					behaviour.Send("Start");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component
	{
		internal static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
		internal static readonly List<(IEnumerator routine, float time)> waiting = new List<(IEnumerator, float)>();

		// Runs the routine up to its first yield; Time.Advance resumes it.
		public void StartCoroutine(IEnumerator routine)
		{
			Resume(routine);
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				waiting.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
		}

		internal void Send(string message)
		{
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	public class AudioClip : Object
	{
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString()
		{
			return FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float time { get; private set; }

		// Stand-in only, the player loop: moves time on and resumes each coroutine whose wait has passed.
		public static void Advance(float seconds)
		{
			time += seconds;
			foreach (var wait in MonoBehaviour.waiting.FindAll(wait => wait.time <= time))
			{
				MonoBehaviour.waiting.Remove(wait);
				MonoBehaviour.Resume(wait.routine);
			}
		}
	}

	public static class Debug
	{
		public static bool isDebugBuild;

		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Resources
	{
		// Stand-in only: the assets that the host puts in by path.
		public static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		// For a prefab (GameObject), its component of type T.
		public static T Load<T>(string path) where T : Object
		{
			assets.TryGetValue(path, out Object asset);
			return asset as T ?? (asset as GameObject)?.components.Find(component => component is T) as T;
		}
	}

	public static class Application
	{
		public static void Quit()
		{
			foreach (MonoBehaviour behaviour in MonoBehaviour.live.ToArray())
				if (!behaviour.destroyed)
					behaviour.Send("OnApplicationQuit");
		}
	}

	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height)
		{
		}
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip)
		{
		}
	}

	public class HideInInspectorAttribute : Attribute
	{
	}
}
