// Stand-in for the game engine's runtime: GUI, time, screen, PlayerPrefs, scene loads and the frame
// loop, doing for the scripts what the engine does and no more.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The engine's side that the host drives: scenes, frames, taps and trigger messages.
	/// </summary>
	public static class Engine
	{
		private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static string pendingScene;
		internal static Vector3? tap;

		/// <summary>What the last frame's GUI pass drew, in screen pixels.</summary>
		public static readonly List<(string kind, Rect rect, string text)> drawn = new List<(string, Rect, string)>();

		public static string scene { get; private set; }

		public static IReadOnlyList<GameObject> Objects => objects;

		public static void Register(string sceneName, Action build)
		{
			builders[sceneName] = build;
		}

		/// <summary>Replaces the current scene by the named one; statics stay, pending Invokes go.</summary>
		public static void Load(string sceneName)
		{
			if (!builders.TryGetValue(sceneName, out Action build))
			{
				Debug.Log("Scene '" + sceneName + "' couldn't be loaded");
				return;
			}
			objects.Clear();
			invokes.Clear();
			drawn.Clear();
			scene = sceneName;
			// Render settings belong to a scene, and none of the host's scenes turns fog on.
			RenderSettings.fog = false;
			Console.WriteLine("scene: " + sceneName);
			build();
		}

		/// <summary>A touch at screen pixels, from the top left, taken by the next GUI pass.</summary>
		public static void Tap(float x, float y)
		{
			tap = new Vector3(x, y, 0f);
		}

		/// <summary>Delivers a trigger message; as with physics, the scene's objects have started first.</summary>
		public static void Trigger(GameObject target, string message, Collider other)
		{
			Wake();
			if (target.activeSelf)
			{
				target.components.ToList().ForEach(c => Call(c, message, other));
			}
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.unscaledTime += seconds;
			Wake();
			Each(c => true, c => Call(c, "Update"));
			Each(c => c is Rigidbody, c => c.transform.position += ((Rigidbody)c).velocity * Time.deltaTime);
			foreach (var due in invokes.Where(i => i.due <= Time.time).ToList())
			{
				invokes.Remove(due);
				Call(due.target, due.method);
			}
			drawn.Clear();
			Each(c => true, c =>
			{
				GUI.matrix = Matrix4x4.identity;
				Call(c, "OnGUI");
			});
			tap = null;
			if (pendingScene != null)
			{
				string next = pendingScene;
				pendingScene = null;
				Load(next);
			}
		}

		private static void Wake()
		{
			Each(c => !c.awake, c =>
			{
				c.awake = true;
				Call(c, "Awake");
				Call(c, "OnEnable");
			});
			Each(c => !c.started, c =>
			{
				c.started = true;
				Call(c, "Start");
			});
		}

		private static void Each(Func<Component, bool> which, Action<Component> act)
		{
			foreach (Component component in objects.SelectMany(o => o.components).Where(which).ToList())
			{
				if (component.gameObject.activeSelf)
				{
					act(component);
				}
			}
		}

		/// <summary>Calls a script's method by name, private ones too, as the engine does.</summary>
		internal static bool Call(object target, string method, params object[] args)
		{
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null)
			{
				return false;
			}
			try
			{
				info.Invoke(target, info.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
			return true;
		}

		internal static void Draw(string kind, Rect rect, string text)
		{
			Vector3 a = GUI.matrix.MultiplyPoint(new Vector3(rect.x, rect.y, 0f));
			Vector3 b = GUI.matrix.MultiplyPoint(new Vector3(rect.x + rect.width, rect.y + rect.height, 0f));
			drawn.Add((kind, new Rect(a.x, a.y, b.x - a.x, b.y - a.y), text));
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		/// <summary>True when the pending tap, mapped back through matrix, falls in the rect; the first such button takes it.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("button", position, string.IsNullOrEmpty(text) ? style.name : text);
			if (Engine.tap == null || !position.Contains(matrix.InversePoint(Engine.tap.Value)))
			{
				return false;
			}
			Engine.tap = null;
			return true;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("label", position, text);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.Draw("texture", position, image.name);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime { get; internal set; }

		public static float time { get; internal set; }

		public static float unscaledTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	/// <summary>Kept in the file that the setting PLAYERPREFS_FILE names, or playerprefs.txt in the working directory.</summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, int> values;

		private static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

		private static Dictionary<string, int> Values => values ??= File.Exists(FilePath)
			? File.ReadAllLines(FilePath).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		/// <summary>The named scene replaces the current one at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingScene = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("url: " + url);
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large
	}

	/// <summary>The device's activity indicator: there is none here.</summary>
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
		}

		public static void StartActivityIndicator()
		{
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class RenderSettings
	{
		public static bool fog;
	}
}
