// Stand-in for the game engine, which these machines lack: its objects and components, with only
// the members that the scripts and the host call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; }

		public GameObject gameObject => this;

		public bool activeSelf { get; private set; } = true;

		public T AddComponent<T>() where T : Component => (T)this.AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			component.name = this.name;
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => this.components.OfType<T>().FirstOrDefault();

		/// <summary>Activating an object calls OnEnable on its components that have woken.</summary>
		public void SetActive(bool value)
		{
			bool enabling = value && !this.activeSelf;
			this.activeSelf = value;
			if (enabling)
			{
				foreach (Component component in this.components.Where(c => c.awake).ToList())
				{
					Engine.Call(component, "OnEnable");
				}
			}
		}

		public void SendMessage(string methodName)
		{
			if (this.components.ToList().Count(c => Engine.Call(c, methodName)) == 0)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object
	{
		internal bool awake, started;

		public GameObject gameObject { get; internal set; }

		public Transform transform => this.gameObject.transform;

		public string tag => this.gameObject.tag;

		public T GetComponent<T>() where T : Component => this.gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		/// <summary>Calls the method by name after the delay, on scaled time.</summary>
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((this, methodName, Time.time + time));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	/// <summary>Positions are world positions; children move with their parent.</summary>
	public class Transform : Component
	{
		private Vector3 place;
		private Transform above;
		private readonly List<Transform> children = new List<Transform>();

		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get => this.place;
			set
			{
				Vector3 step = value - this.place;
				this.place = value;
				foreach (Transform child in this.children)
				{
					child.position += step;
				}
			}
		}

		public Transform parent
		{
			get => this.above;
			set
			{
				this.above?.children.Remove(this);
				this.above = value;
				value?.children.Add(this);
			}
		}

		public Vector3 forward => this.rotation * Vector3.forward;

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation)
		{
			this.position += this.rotation * translation;
		}
	}

	public class Collider : Component
	{
	}

	/// <summary>Each frame moves the body by velocity times deltaTime.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Animator : Component
	{
		public void Play(string stateName)
		{
		}

		public static int StringToHash(string name)
		{
			int hash = 0;
			foreach (char c in name)
			{
				hash = hash * 31 + c;
			}
			return hash;
		}
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class GUIStyle
	{
		public string name;
	}
}

namespace UnityEngine.UI
{
	public class Slider : Component
	{
		public float value;
	}
}

// The scripts name these two namespaces in using lines and use nothing in them.
namespace UnityEngine.SceneManagement
{
	internal static class Unused
	{
	}
}

namespace UnityEngine.Advertisements
{
	internal static class Unused
	{
	}
}
