// Stand-in for Unity's engine (UnityEngine): the frame loop, messages, coroutines, levels, input,
// screen and immediate-mode GUI. The start program hands in the levels and sets each frame's input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		private static TextWriter output = Console.Out;

		/// <summary>
		/// Builds a level's objects, as its scene would; handed in by the start program.
		/// </summary>
		private static Action<int> buildLevel;

		public static readonly List<GameObject> objects = new List<GameObject>();

		internal static readonly List<GameObject> destroyed = new List<GameObject>();

		internal static int? nextLevel;

		private static int frame;

		private static readonly List<Routine> routines = new List<Routine>();

		private static readonly HashSet<Collider> touching = new HashSet<Collider>();

		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		internal class Routine
		{
			public MonoBehaviour owner;

			public IEnumerator body;

			public int frame;

			public double resume;
		}

		internal static double now
		{
			get { return frame / 60.0; }
		}

		public static void Say(string line)
		{
			output.WriteLine(line);
		}

		/// <summary>
		/// A new game: time, input and screen as at start-up, then level 0.
		/// </summary>
		public static void Begin(Action<int> levels, TextWriter writer)
		{
			buildLevel = levels;
			output = writer;
			frame = 0;
			Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
			Input.mouseButton = false;
			Input.vertical = 0;
			Screen.lockCursor = false;
			Screen.showCursor = true;
			destroyed.Clear();
			LoadLevel(0);
		}

		private static void LoadLevel(int index)
		{
			objects.Clear();
			routines.Clear();
			touching.Clear();
			Say("level " + index + " loaded");
			buildLevel(index);
			foreach (MonoBehaviour behaviour in Behaviours())
				Send(behaviour, "Main");
			foreach (MonoBehaviour behaviour in Behaviours())
				Send(behaviour, "Awake");
		}

		/// <summary>
		/// One frame of 1/60 s with the input that the start program has set.
		/// </summary>
		public static void Frame()
		{
			frame++;
			Input.Next();
			Triggers();
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.enabled && !behaviour.started)
				{
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			RaycastHit hit;
			if (Input.GetMouseButtonDown(0) && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, float.PositiveInfinity))
			{
				foreach (MonoBehaviour behaviour in hit.collider.gameObject.components.OfType<MonoBehaviour>().ToList())
					Send(behaviour, "OnMouseDown");
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.enabled && behaviour.started)
					Send(behaviour, "Update");
			}
			foreach (Routine routine in routines.ToList())
			{
				if (routine.frame < frame && now >= routine.resume - 1e-6 && routines.Remove(routine))
					Resume(routine);
			}
			GUI.drawn.Clear();
			GUI.tooltip = "";
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.enabled && behaviour.started)
				{
					GUI.color = Color.white;
					Send(behaviour, "OnGUI");
				}
			}
			Input.keys.Clear();
			foreach (GameObject gone in destroyed)
			{
				objects.Remove(gone);
				routines.RemoveAll(routine => routine.owner.gameObject == gone);
			}
			destroyed.Clear();
			if (nextLevel != null)
			{
				int index = nextLevel.Value;
				nextLevel = null;
				LoadLevel(index);
			}
		}

		/// <summary>
		/// Runs the routine up to its next yield and keeps it until the time it waits for.
		/// </summary>
		internal static void Resume(Routine routine)
		{
			if (!routine.body.MoveNext())
				return;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = frame;
			routine.resume = now + (wait == null ? 0 : wait.seconds);
			routines.Add(routine);
		}

		private static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		/// <summary>
		/// Calls the behaviour's method of that name, if it has one; one that returns IEnumerator
		/// runs as a coroutine.
		/// </summary>
		private static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			MethodInfo method;
			if (!messages.TryGetValue((behaviour.GetType(), message), out method))
				messages[(behaviour.GetType(), message)] = method = behaviour.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null)
				return;
			IEnumerator routine = method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null) as IEnumerator;
			if (routine != null)
				behaviour.StartCoroutine(routine);
		}

		/// <summary>
		/// OnTriggerEnter goes to a trigger's behaviours when the Player's box first overlaps it.
		/// </summary>
		private static void Triggers()
		{
			GameObject player = objects.Find(o => o.tag == "Player");
			Collider body = player == null ? null : player.GetComponent<Collider>();
			foreach (GameObject o in objects.ToList())
			{
				Collider trigger = o.GetComponent<Collider>();
				if (body == null || trigger == null || !trigger.isTrigger || !trigger.enabled)
					continue;
				if (!body.Overlaps(trigger))
					touching.Remove(trigger);
				else if (touching.Add(trigger))
				{
					foreach (MonoBehaviour behaviour in o.components.OfType<MonoBehaviour>().ToList())
						Send(behaviour, "OnTriggerEnter", body);
				}
			}
		}
	}

	public static class Time
	{
		public static float time
		{
			get { return (float) Engine.now; }
		}

		public static float deltaTime
		{
			get { return 1 / 60f; }
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		/// <summary>
		/// Level index is replaced by that level at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Engine.nextLevel = index;
		}

		/// <summary>
		/// Calls a function of the web page that hosts the game.
		/// </summary>
		public static void ExternalCall(string functionName, params object[] args)
		{
			Engine.Say("page " + functionName + "(" + string.Join(", ", args) + ")");
		}
	}

	/// <summary>
	/// What the start program sets for each frame.
	/// </summary>
	public static class Input
	{
		/// <summary>
		/// In pixels, with the origin at the bottom left.
		/// </summary>
		public static Vector3 mousePosition;

		/// <summary>
		/// Whether mouse button 0 is held this frame.
		/// </summary>
		public static bool mouseButton;

		public static float vertical;

		/// <summary>
		/// Keys pressed this frame.
		/// </summary>
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		private static bool heldBefore;

		private static bool heldNow;

		internal static void Next()
		{
			heldBefore = heldNow;
			heldNow = mouseButton;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && heldNow;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && heldNow && !heldBefore;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && !heldNow && heldBefore;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static float GetAxis(string axisName)
		{
			return axisName == "Vertical" ? vertical : 0;
		}
	}

	public static class Screen
	{
		public const int width = 1024;

		public const int height = 768;

		public static bool lockCursor;

		public static bool showCursor = true;
	}

	public enum EventType
	{
		Repaint
	}

	public class Event
	{
		public static readonly Event current = new Event();

		/// <summary>
		/// The engine stand-in sends OnGUI once a frame, as the repaint.
		/// </summary>
		public EventType type
		{
			get { return EventType.Repaint; }
		}

		/// <summary>
		/// The pointer, with the origin at the top left as GUI draws.
		/// </summary>
		public Vector2 mousePosition
		{
			get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); }
		}
	}

	public class GUIContent
	{
		public readonly Texture2D image;

		public readonly string tooltip;

		public GUIContent(Texture2D image, string tooltip)
		{
			this.image = image;
			this.tooltip = tooltip;
		}
	}

	/// <summary>
	/// Keeps each frame's calls so that the start program can print the screen.
	/// </summary>
	public static class GUI
	{
		public static Color color = Color.white;

		public static int depth;

		public static string tooltip = "";

		public static readonly List<string> drawn = new List<string>();

		public static void Box(Rect position, string text)
		{
			Draw("Box", position, "\"" + text + "\"");
		}

		/// <summary>
		/// True on the frame the mouse button is released inside it.
		/// </summary>
		public static bool Button(Rect position, GUIContent content)
		{
			bool over = position.Contains(Event.current.mousePosition);
			if (over)
				tooltip = content.tooltip;
			Draw("Button", position, Name(content.image));
			return over && Input.GetMouseButtonUp(0);
		}

		public static void Label(Rect position, string text)
		{
			Draw("Label", position, "\"" + text + "\"");
		}

		public static void DrawTexture(Rect position, Texture2D image)
		{
			Draw("DrawTexture", position, Name(image));
		}

		private static string Name(Texture2D image)
		{
			return image == null ? "(none)" : image.name;
		}

		private static void Draw(string control, Rect position, string content)
		{
			drawn.Add(control + " " + position + " " + content + (color.a < 1 ? string.Format(" alpha {0:0.00}", color.a) : ""));
		}
	}
}
