/*
 * Creates each level's objects and components in code, for Engine to call on a level load before
 * any Main or Awake message. Build picks the level and Room lays out the puzzle room, using
 * helpers that make positioned objects, the camera, wall panels, pick-up icons and cached
 * placeholder assets. Links to components that many objects have are set by hand; Wire then fills
 * the remaining empty public fields by type or by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds levels 0 to 3 as their scenes would. Each object is seen from -z, 1.5 units away, with
/// nothing else in the way, unless the game hides it inside another until that one opens. Art and
/// sound are blank placeholders, named after the field that holds them or as the scripts compare them.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Keyed by type name plus asset name, such as "Texture2D" + "KeyIcon1". It is static and never
	/// cleared, so equal requests return one instance for the whole run.
	/// </summary>
	private static readonly Dictionary<string, UnityEngine.Object> assets = new Dictionary<string, UnityEngine.Object>();

	public static void Build(int level)
	{
		if (level == 0)
		{
			GameObject splash = Thing("Splash", 0, 0, 0);
			splash.AddComponent<NextScene>();
			splash.AddComponent<HideCursor>();
		}
		else if (level == 1)
		{
			GameObject camera = Camera(0, 1, -10);
			Thing("Menu", 0, 0, 0).AddComponent<MenuButtons>().otherObject = camera;
			GameObject key = Thing("introKey", 0, 1, 0);
			key.AddComponent<Animation>();
			key.AddComponent<IntroKey>();
		}
		else if (level == 2)
			Room();
		else
		{
			// Every level other than 0, 1 and 2 builds these credits lines.
			GameObject line1 = Thing("CreditsLine1", 0, 1, 0);
			line1.AddComponent<TextMesh>();
			line1.AddComponent<CreditsLine1>();
			GameObject line2 = Thing("CreditsLine2", 0, 0.5f, 0);
			line2.AddComponent<TextMesh>();
			line2.AddComponent<CreditsLine2>();
		}
		// Runs after all the assignments above; Wire fills only null fields, so it leaves these
		// alone.
		Wire();
	}

	private static void Room()
	{
		// Most clickable objects stand on the line z = 30, so look puts the camera at z = 28.5,
		// where the player also starts.
		GameObject camera = Camera(20, 2, 28.5f);
		camera.AddComponent<WhatAmILookingAt>();
		camera.AddComponent<MouseLook>();
		camera.AddComponent<Headbob>();
		camera.AddComponent<CleanCamera>();
		camera.AddComponent<CursorThing>().openHand = Asset<Texture2D>("HandCursorOpen");

		// The size gives the player the Collider that Engine's trigger check uses; the scale below
		// makes it 0.6 by 2.6 by 0.6, spanning y 0 to 2.6.
		GameObject player = Thing("Player", 20, 1.3f, 28.5f, 1);
		player.transform.localScale = new Vector3(0.6f, 2.6f, 0.6f);
		player.tag = "Player";
		player.AddComponent<AudioSource>();
		player.AddComponent<CharacterMotor>();
		player.AddComponent<MouseLook>();
		InventoryScript inventory = player.AddComponent<InventoryScript>();
		inventory.temphandIcon = inventory.temphandCursor = Asset<Texture2D>("HandCursorOpen");
		inventory.temphandIconSel = Asset<Texture2D>("HandCursorOpenSel");

		Item(Thing("Key1", 20, 1, 30, 0.2f).AddComponent<Key1Script>(), "KeyIcon1");
		Item(Thing("EmptyBottle", 21, 1, 30, 0.3f).AddComponent<EmptyBottlePickUp>(), "BottleIcon");
		Item(Thing("LighterPick", 22, 1, 30, 0.2f).AddComponent<pickupLighter>(), "LighterIcon");
		GameObject cupboard = Thing("Cupboard", 23, 1, 30, 0.8f);
		cupboard.AddComponent<AudioSource>();
		// The hinge is the cupboard's own transform, so its script turns the whole box; the
		// trapdoor, cabinet and main door work the same way.
		cupboard.AddComponent<Cupboard_Open_Key_1>().key1CupboardHinge = cupboard.transform;
		Item(Thing("Button1", 24, 1, 30, 0.2f).AddComponent<Button_1_PickupScript>(), "ButtonIcon1");

		Thing("Tap", 25, 1.2f, 30, 0.3f).AddComponent<TapScript>();
		// No size means no collider: rays and triggers ignore the stream, as they do Key2Spawn,
		// the lockbox lid and the clock hands.
		Thing("Tapwater", 25, 0.9f, 30).AddComponent<ParticleEmitter>();
		GameObject bottle = Thing("FullBottle", 26, 0.1f, 30, 0.3f);
		bottle.AddComponent<AudioSource>();
		Item(bottle.AddComponent<takeFilledBottle>(), "FullBottleIcon");
		GameObject plant = Thing("Plant", 29, 0.5f, 30, 1);
		plant.AddComponent<AudioSource>();
		plant.AddComponent<waterBottleOnPlant>();
		// Key2 sits inside the plant's box, x 28.5 to 29.5 and y 0 to 1. Raycast keeps the nearest
		// entry, so the plant takes clicks while its collider is enabled; Button2, Button3, Magnet
		// and Key4 are hidden the same way.
		GameObject key2 = Thing("Key2", 29, 0.3f, 30, 0.2f);
		Item(key2.AddComponent<Key2Script>(), "KeyIcon2");
		Thing("Key2Spawn", 29, 1, 30).AddComponent<Key2Spawn>().key2 = key2;

		GameObject trapdoor = Thing("Trapdoor", 32, 0.05f, 30, 1);
		// Replaces Thing's cube with a slab from y 0 to 0.1, which still holds Button2 (y 0.01 to
		// 0.09).
		trapdoor.transform.localScale = new Vector3(1, 0.1f, 1);
		trapdoor.AddComponent<AudioSource>();
		trapdoor.AddComponent<OpenTrapDoor>().trapdoorHinge = trapdoor.transform;
		Item(Thing("Button2", 32, 0.05f, 30, 0.08f).AddComponent<Button_2_Pickup>(), "ButtonIcon2");

		GameObject book = Thing("LeverBook", 33, 1.5f, 30, 0.3f);
		book.AddComponent<Animation>();
		book.AddComponent<AudioSource>();
		book.AddComponent<BookCaseLeverScript>().safeHinge = Thing("Safe", 34, 1, 30, 0.8f).transform;
		Item(Thing("Key3", 35, 1, 30, 0.2f).AddComponent<Key3Script>(), "KeyIcon3");
		GameObject box = Thing("Lockbox", 36, 0.5f, 30, 0.6f);
		box.AddComponent<AudioSource>();
		box.AddComponent<lockbox>().lockboxHinge = Thing("LockboxLid", 36, 0.8f, 30).transform;
		Item(Thing("Button3", 36, 0.5f, 30, 0.2f).AddComponent<Button_3_PickUp>(), "ButtonIcon3");

		GameObject bin = Thing("Bin", 30.31f, 0.4f, 27.19f, 0.8f);
		bin.AddComponent<AudioSource>();
		Thing("flames", 30.31f, 0.9f, 27.19f).AddComponent<ParticleEmitter>();
		GameObject magnet = Thing("Magnet", 30.31f, 0.3f, 27.19f, 0.2f);
		Item(magnet.AddComponent<MagnetPickup>(), "MagnetIcon");
		bin.AddComponent<BurnBinScript>().moveMagUp = magnet.transform;
		Item(Thing("FishTank", 37, 1, 30, 0.8f).AddComponent<MagnetOnFishTank>(), "KeyIcon4");
		GameObject key4 = Thing("Key4", 37, 0.8f, 30, 0.1f);
		key4.AddComponent<FloatKey4>().key4 = key4.transform;
		GameObject cabinet = Thing("Cabinet", 38, 1, 30, 0.6f);
		cabinet.AddComponent<AudioSource>();
		cabinet.AddComponent<OpenCabinetKey4>().cabinetHinge = cabinet.transform;
		Item(Thing("Button4", 39, 1, 30, 0.2f).AddComponent<Button4>(), "ButtonIcon4");

		GameObject monitor = Thing("Monitor", 40, 1.5f, 30, 0.6f);
		monitor.AddComponent<AudioSource>();
		monitor.AddComponent<MonitorKeyManager>();
		// The digit panels sit 0.2 apart across the monitor (x 39.7 to 40.3), at z 29.69, just
		// before its box begins at z 29.7.
		Plane("DigitOnePlane", 39.7f).AddComponent<DigitOnePlane>();
		Plane("DigitTwoPlane", 39.9f).AddComponent<DigitTwoPlane>();
		Plane("DigitThreePlane", 40.1f).AddComponent<DigitThreePlane>();
		Plane("DigitFourPlane", 40.3f).AddComponent<DigitFourPlane>();
		GameObject screen = Plane("KeyPadScreen", 43.5f);
		screen.GetComponent<Renderer>().material = Asset<Material>("locked");
		screen.AddComponent<AudioSource>();
		screen.AddComponent<KeyPadChange>();
		KeyPadPlayer keypad = screen.AddComponent<KeyPadPlayer>();
		// Ten buttons from x 42.0 to 44.7, 0.3 apart and 0.2 wide, all sharing one origMaterial.
		// Button i's MaterialChangeOnClick goes into KeyPadPlayer's public field rstMat plus i,
		// such as rstMat3 for x 42.9; Wire can't fill these, as ten such components exist.
		for (int i = 0; i < 10; i++)
		{
			GameObject button = Thing("KeyPad" + i + "Button", 42 + 0.3f * i, 1.2f, 30, 0.2f);
			button.AddComponent<Renderer>().material = Asset<Material>("origMaterial");
			button.AddComponent<AudioSource>().clip = Asset<AudioClip>("keyPress");
			typeof(KeyPadPlayer).GetField("rstMat" + i).SetValue(keypad, button.AddComponent<MaterialChangeOnClick>());
		}
		Thing("KeyPadEnterButton", 45, 1.2f, 30, 0.2f);
		GameObject door = Thing("MainDoor", 60, 1.5f, 18.5f);
		door.AddComponent<youWinDoorOpen>().mainDoorHinge = door.transform;
		// A 2 by 2 by 1 trigger: go Exit puts the player's box over it, and that command's frame
		// sends OnTriggerEnter to EndGame and KongregateAPI.
		GameObject exit = Thing("Exit", 60, 1, 17, 1);
		exit.transform.localScale = new Vector3(2, 2, 1);
		exit.GetComponent<Collider>().isTrigger = true;
		exit.AddComponent<EndGame>().playerCamera = camera;
		exit.AddComponent<KongregateAPI>();

		Thing("Painting", 47, 1.5f, 30, 0.5f).AddComponent<AmIBeingLookedAt>();
		GameObject window = Thing("Window", 33.6f, 0.8f, 22.2f, 1);
		window.AddComponent<AudioSource>();
		window.AddComponent<LookWindow>().craw = Thing("Figure", 33.35616f, -1.181035f, 21.6661f).transform;
		GameObject clock = Thing("Clock", 49, 2.5f, 30);
		clock.AddComponent<AudioSource>();
		ClockScript clockScript = clock.AddComponent<ClockScript>();
		clockScript.secondHand = Thing("SecondHand", 49, 2.5f, 29.9f).transform;
		clockScript.minuteHand = Thing("MinuteHand", 49, 2.5f, 29.9f).transform;
		clockScript.hourHand = Thing("HourHand", 49, 2.5f, 29.9f).transform;
		GameObject lamp = Thing("Lamp", 30, 3, 26);
		lamp.AddComponent<Light>();
		lamp.AddComponent<FlashFlickering>();
	}

	/// <summary>
	/// A new object at this position; a size gives it a collider box of that size.
	/// </summary>
	private static GameObject Thing(string name, float x, float y, float z, float size = 0)
	{
		GameObject thing = new GameObject(name);
		thing.transform.position = new Vector3(x, y, z);
		// Without a size the object has no collider, so Raycast and triggers ignore it. The
		// collider's box follows localScale, so later scale changes resize it.
		if (size > 0)
		{
			thing.transform.localScale = new Vector3(size, size, size);
			thing.AddComponent<Collider>();
		}
		return thing;
	}

	private static GameObject Camera(float x, float y, float z)
	{
		// Camera.main needs this tag and an enabled Camera; FadeOut starts disabled, so Frame
		// sends it no Start or Update until something enables it.
		GameObject camera = Thing("Main Camera", x, y, z);
		camera.tag = "MainCamera";
		camera.AddComponent<UnityEngine.Camera>();
		camera.AddComponent<FadeOut>().enabled = false;
		return camera;
	}

	/// <summary>
	/// A flat panel on the wall, drawn with a material, that nothing looks at.
	/// </summary>
	private static GameObject Plane(string name, float x)
	{
		GameObject plane = Thing(name, x, 1.6f, 29.69f);
		plane.AddComponent<Renderer>();
		return plane;
	}

	/// <summary>
	/// A pick-up's icon and cursor take the cursor's name; its highlighted icon adds "Sel".
	/// </summary>
	private static void Item(MonoBehaviour script, string cursor)
	{
		// Sets the fields by name at run time; a script lacking one throws. For "KeyIcon1" the
		// icon and cursor share one texture and the selected icon is KeyIcon1Sel.
		dynamic item = script;
		item.tempIcon = item.tempcursor = Asset<Texture2D>(cursor);
		item.tempIconSel = Asset<Texture2D>(cursor + "Sel");
	}

	private static T Asset<T>(string name) where T : UnityEngine.Object
	{
		return (T) Asset(typeof(T), name);
	}

	private static UnityEngine.Object Asset(Type type, string name)
	{
		UnityEngine.Object asset;
		if (!assets.TryGetValue(type.Name + name, out asset))
		{
			assets[type.Name + name] = asset = (UnityEngine.Object) Activator.CreateInstance(type);
			asset.name = name;
		}
		return asset;
	}

	/// <summary>
	/// Fills what the inspector would: each empty reference to a component that the level holds
	/// once, each empty texture, material and clip with one named after its field, and each
	/// AudioSource without a clip with its object's clip.
	/// </summary>
	private static void Wire()
	{
		List<Component> all = Engine.objects.SelectMany(o => o.components).ToList();
		foreach (MonoBehaviour behaviour in all.OfType<MonoBehaviour>())
		{
			foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				// Set fields are skipped, as are value-type fields such as bools, whose boxed
				// value is never null.
				if (field.GetValue(behaviour) != null)
					continue;
				List<Component> fits = all.FindAll(field.FieldType.IsInstanceOfType);
				// Filled only when exactly one component fits: an InventoryScript field gets the
				// player's, but a Transform field stays null since every object has one. Component
				// fields with no fit or several fall through and stay empty.
				if (typeof(Component).IsAssignableFrom(field.FieldType) && fits.Count == 1)
					field.SetValue(behaviour, fits[0]);
				else if (field.FieldType == typeof(Texture2D) || field.FieldType == typeof(Material) || field.FieldType == typeof(AudioClip))
					field.SetValue(behaviour, Asset(field.FieldType, field.Name));
			}
		}
		// Follows the field pass, so clip fields are already filled. Each source without a clip
		// takes the first AudioClip found among its object's scripts, or stays null if none has
		// one.
		foreach (AudioSource source in all.OfType<AudioSource>().Where(s => s.clip == null))
		{
			source.clip = source.gameObject.components.OfType<MonoBehaviour>()
				.SelectMany(b => b.GetType().GetFields().Where(f => f.FieldType == typeof(AudioClip)).Select(f => (AudioClip) f.GetValue(b)))
				.FirstOrDefault();
		}
	}
}
