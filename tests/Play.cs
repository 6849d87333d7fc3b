using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A game started at the splash screen and played through host/'s commands, as a player types them.
/// </summary>
public class Play
{
	private readonly StringWriter output = new StringWriter();

	private readonly Game game;

	public Play(params string[] commands)
	{
		game = new Game(output);
		Do(commands);
	}

	/// <summary>
	/// From the splash screen into the room, with the inventory bar shown.
	/// </summary>
	public static Play Room()
	{
		return new Play("wait 5", "key Return", "wait 5", "key E");
	}

	/// <summary>
	/// Runs the commands and returns what the game printed meanwhile.
	/// </summary>
	public string Do(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (string command in commands)
			game.Command(command);
		return output.ToString().Substring(start);
	}

	/// <summary>
	/// Clicks on the thing with the selected item, and waits out the closed hand.
	/// </summary>
	public string Take(string name)
	{
		return Do("look " + name, "click", "wait 0.6");
	}

	public string Use(int slot, string name)
	{
		return Do("slot " + slot, "look " + name, "click");
	}

	/// <summary>
	/// Key 1, the empty bottle and the lighter, into slots 1 to 3.
	/// </summary>
	public void Pickups()
	{
		Take("Key1");
		Take("EmptyBottle");
		Take("LighterPick");
	}

	/// <summary>
	/// After Pickups: key 1 opens the cupboard, and button 1 goes into slot 1.
	/// </summary>
	public void OpenCupboard()
	{
		Use(1, "Cupboard");
		Do("wait 1.5");
		Take("Button1");
	}

	/// <summary>
	/// After Pickups: the bottle, filled and poured on the plant, brings key 2 into slot 2.
	/// </summary>
	public void FetchKeyTwo()
	{
		Use(2, "Tap");
		Do("wait 8");
		Take("FullBottle");
		Use(2, "Plant");
		Do("wait 6");
		Take("Key2");
	}

	/// <summary>
	/// After Pickups: every button, into slots 1, 2, 4 and 6, and each used on the monitor.
	/// </summary>
	public void RevealCode()
	{
		OpenCupboard();
		FetchKeyTwo();
		Use(2, "Trapdoor");
		Do("wait 6");
		Take("Button2");
		Do("look LeverBook", "click", "wait 2");
		Take("Key3");
		Use(4, "Lockbox");
		Do("wait 2");
		Take("Button3");
		Use(3, "Bin");
		Do("wait 4", "slot 0");
		Take("Magnet");
		Use(5, "FishTank");
		Do("wait 0.6");
		Use(6, "Cabinet");
		Do("wait 2");
		Take("Button4");
		foreach (int slot in new[] { 1, 2, 4, 6 })
			Use(slot, "Monitor");
	}

	/// <summary>
	/// Clicks the keypad's buttons, E for Enter.
	/// </summary>
	public string Press(string buttons)
	{
		string said = "";
		foreach (char button in buttons)
			said += Do("look KeyPad" + (button == 'E' ? "Enter" : button.ToString()) + "Button", "click");
		return said;
	}

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	/// <summary>
	/// The icon of the item in that inventory slot.
	/// </summary>
	public static string Slot(int slot)
	{
		return ((dynamic) InventoryScript.inventorySpace[slot]).icon.name;
	}

	public static string Material(string name)
	{
		return Get<Renderer>(name).material.name;
	}

	/// <summary>
	/// How far the object has turned about the up axis, in degrees from -180 to 180.
	/// </summary>
	public static float Yaw(string name)
	{
		Quaternion q = GameObject.Find(name).transform.rotation;
		return Angle(2 * Math.Atan2(q.y, q.w) * 180 / Math.PI);
	}

	public static float Angle(double degrees)
	{
		return (float) (degrees - 360 * Math.Round(degrees / 360));
	}
}
