using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Does the engine's part of the player: each command sets the input and runs at least one frame.
/// </summary>
public class Game
{
	private readonly TextWriter output;

	public Game(TextWriter output)
	{
		this.output = output;
		Engine.Begin(Levels.Build, output);
	}

	public void Command(string line)
	{
		string[] words = line.Trim().Split(' ');
		// The first word picks the command; the rest, rejoined with single spaces, is the object
		// name or number that the cases read.
		string name = string.Join(" ", words, 1, words.Length - 1);
		GameObject target = GameObject.Find(name);
		switch (words[0])
		{
			case "look":
			case "go":
				GameObject player = Engine.objects.Find(o => o.tag == "Player");
				if (target == null || player == null)
				{
					output.WriteLine("you can't reach " + name + " here");
					return;
				}
				Transform camera = Camera.main.transform;
				Vector3 at = target.transform.position;
				// look stands 1.5 units in front of the object, at the camera's own height.
				float away = words[0] == "look" ? 1.5f : 0;
				camera.position = new Vector3(at.x, camera.position.y, at.z - away);
				player.transform.position = new Vector3(at.x, player.transform.position.y, at.z - away);
				if (away > 0)
					camera.rotation = Quaternion.Euler((float) (Math.Atan2(camera.position.y - at.y, away) * 180 / Math.PI), 0, 0);
				Point(Screen.width / 2, Screen.height / 2);
				break;
			case "point":
				Point(float.Parse(words[1]), float.Parse(words[2]));
				break;
			case "slot":
				// Slots are 65 pixels apart on a row 35 pixels above the bottom: slot 2 is x 170,
				// y 733 from the top.
				Point(40 + 65 * int.Parse(name), Screen.height - 35);
				Click();
				break;
			case "click":
				Click();
				break;
			case "key":
				// The key lasts one frame, since Frame clears Input.keys; an unknown name makes
				// Enum.Parse throw.
				Input.keys.Add(Enum.Parse<KeyCode>(name));
				Engine.Frame();
				break;
			case "walk":
				Input.vertical = 1;
				Wait(name);
				Input.vertical = 0;
				break;
			case "wait":
				Wait(name);
				break;
			case "screen":
				Engine.Frame();
				output.WriteLine(string.Join(Environment.NewLine, GUI.drawn));
				break;
			case "show":
				Engine.Frame();
				Show(target, name);
				break;
			default:
				output.WriteLine("unknown command: " + line);
				break;
		}
	}

	/// <summary>
	/// Moves the pointer to a screen pixel, origin top left as GUI draws, for one frame.
	/// </summary>
	private static void Point(float x, float y)
	{
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		Engine.Frame();
	}

	/// <summary>
	/// Two frames: the press raises GetMouseButtonDown and the OnMouseDown raycast, the release
	/// raises GetMouseButtonUp, which GUI.Button needs.
	/// </summary>
	private static void Click()
	{
		Input.mouseButton = true;
		Engine.Frame();
		Input.mouseButton = false;
		Engine.Frame();
	}

	private static void Wait(string seconds)
	{
		// At 60 frames a second, rounded, never fewer than one: 0.5 runs 30 frames.
		for (int frames = Math.Max(1, (int) Math.Round(float.Parse(seconds) * 60)); frames > 0; frames--)
			Engine.Frame();
	}

	private void Show(GameObject target, string name)
	{
		if (target == null)
		{
			output.WriteLine("there is no " + name + " here");
			return;
		}
		Transform t = target.transform;
		string state = name + " at " + t.position + " rotation " + t.rotation + " scale " + t.localScale;
		// Transform is printed above. Colliders, lights and scripts show their type name with on
		// or off; AudioSource is skipped.
		foreach (Component component in target.components)
		{
			if (component is Renderer)
				state += ", material " + ((Renderer) component).material?.name;
			else if (component is ParticleEmitter)
				state += ", emitter " + OnOff(((ParticleEmitter) component).emit);
			else if (component is TextMesh)
				state += ", text \"" + ((TextMesh) component).text + "\"";
			else if (component is Behaviour && !(component is AudioSource))
				state += ", " + component.GetType().Name + " " + OnOff(((Behaviour) component).enabled);
		}
		output.WriteLine(state);
	}

	private static string OnOff(bool on)
	{
		return on ? "on" : "off";
	}
}
