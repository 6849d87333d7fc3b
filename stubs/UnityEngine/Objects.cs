// Stand-in for Unity's engine (UnityEngine): objects, components and behaviours, with only the
// members that the game's scripts and host/ use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// Takes the object out of the level at the end of the frame; its coroutines stop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add((GameObject) obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public readonly Transform transform;

		public readonly List<Component> components = new List<Component>();

		/// <summary>
		/// The new object joins the loaded level.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// The first component of this type or of a subclass, else null.
		/// </summary>
		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T) GetComponent(typeof(T));
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public AudioSource audio
		{
			get { return gameObject.GetComponent<AudioSource>(); }
		}

		public Renderer renderer
		{
			get { return gameObject.GetComponent<Renderer>(); }
		}

		public Collider collider
		{
			get { return gameObject.GetComponent<Collider>(); }
		}

		public Animation animation
		{
			get { return gameObject.GetComponent<Animation>(); }
		}

		public Light light
		{
			get { return gameObject.GetComponent<Light>(); }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Runs the routine at once up to its first yield; the engine resumes it in later frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Routine { owner = this, body = routine });
		}

		public void StartCoroutine_Auto(IEnumerator routine)
		{
			StartCoroutine(routine);
		}

		public static void print(object message)
		{
			Engine.Say(message.ToString());
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = new Quaternion(0, 0, 0, 1);

		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>
		/// Nothing is parented here, so the local position is the position.
		/// </summary>
		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}

		/// <summary>
		/// Turns by these euler angles, in degrees, about the object's own axes.
		/// </summary>
		public void Rotate(Vector3 eulerAngles)
		{
			rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}
	}
}
