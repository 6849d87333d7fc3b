/*
 * Plays each job of the game from the splash screen, through the room's puzzles and the exit, to
 * the credits, by typing Play's text commands. Each test then checks the text the game printed and
 * the scene's objects. Most tests start from Play.Room, and Pickups, OpenCupboard, FetchKeyTwo and
 * RevealCode replay earlier puzzles so that a test begins where its job does. Play.Do returns only
 * what was printed during its own commands, so each Contains or DoesNotContain sees just that
 * step. Objects are found by name, and static state such as WhatAmILookingAt.currentObject and
 * InventoryScript.inventorySpace is read directly, which is why Play.cs turns off parallel test
 * runs.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// One test for each job of the game, played as a player would.
/// </summary>
public class JobTests
{
	[Fact]
	public void SplashHidesPointerThenLoadsMenuAfterFourSeconds()
	{
		Play play = new Play("wait 1");
		Assert.False(Screen.showCursor);
		// After 1 + 2.9 = 3.9 seconds the menu must not be loaded yet, and after 4.1 seconds it
		// must be, so the load falls between the two.
		Assert.DoesNotContain("level 1", play.Do("wait 2.9"));
		Assert.Contains("level 1 loaded", play.Do("wait 0.2"));
	}

	[Fact]
	public void ReturnOpensIntroKeyFadesAndLoadsRoom()
	{
		// The 5 seconds run past the 4-second splash, so the menu is up before Return is pressed.
		Play play = new Play("wait 5");
		Assert.Contains("animation KeyOpen on introKey", play.Do("key Return"));
		FadeOut fade = Get<FadeOut>("Main Camera");
		Assert.False(fade.enabled);
		// The fade turns on about a second after Return; the room then loads between 3.9 and 4.1
		// seconds after that.
		play.Do("wait 1");
		Assert.True(fade.enabled);
		Assert.DoesNotContain("level 2", play.Do("wait 2.9"));
		Assert.Contains("level 2 loaded", play.Do("wait 0.2"));
	}

	[Fact]
	public void LookedAtNameIsPublishedAndPaintingIsSeenOnEachClick()
	{
		Play play = Room();
		play.Do("look Key1");
		Assert.Equal("Key1", WhatAmILookingAt.currentObject);
		// Pointing at a spot with nothing under it resets the published name to "none".
		play.Do("point 512 0");
		Assert.Equal("none", WhatAmILookingAt.currentObject);
		// One match per click; because onceOff stays false, the painting answers the second click
		// too.
		Assert.Single(Regex.Matches(play.Do("look Painting", "click"), "I'm seen!"));
		Assert.False(Get<AmIBeingLookedAt>("Painting").onceOff);
		Assert.Single(Regex.Matches(play.Do("click"), "I'm seen!"));
	}

	[Fact]
	public void InventoryBarFreesPointerAndSelectsSlots()
	{
		Play play = Room();
		// Room ends with "key E", which shows the inventory bar, so the pointer is unlocked and
		// every look and move component is off until E is pressed again.
		Assert.False(Screen.lockCursor);
		Assert.False(Get<MouseLook>("Main Camera").enabled || Get<MouseLook>("Player").enabled || Get<CharacterMotor>("Player").enabled || Get<Headbob>("Main Camera").enabled);
		// Slot 0 holds the empty hand.
		Assert.Equal("HandCursorOpen", Slot(0));
		play.Take("Key1");
		string screen = play.Do("slot 1", "screen");
		InventoryScript inventory = Get<InventoryScript>("Player");
		Assert.Equal(1, inventory.selectedSlot);
		Assert.Equal("KeyIcon1Sel", inventory.inv1.name);
		Assert.Equal("KeyIcon1", Get<CursorThing>("Main Camera").cursor.name);
		// The label's rectangle prints through the stub's Rect.ToString format.
		Assert.Contains("Label 795,703 140x120 \"The First Key use this to unlock something.", screen);
		play.Do("key E");
		Assert.True(Screen.lockCursor);
		Assert.True(Get<MouseLook>("Main Camera").enabled && Get<MouseLook>("Player").enabled && Get<CharacterMotor>("Player").enabled && Get<Headbob>("Main Camera").enabled);
	}

	[Fact]
	public void CursorShowsHintThenClosedHandAfterGrab()
	{
		Play play = Room();
		string screen = play.Do("look Key1", "screen");
		// Cursor textures are 80 pixels square and centred on the 1024x768 screen: 512 - 40 = 472
		// and 384 - 40 = 344.
		Assert.Contains("DrawTexture 472,344 80x80 HandCursorOpen", screen);
		Assert.Contains("DrawTexture 472,344 80x80 handCanHazCursor", screen);
		play.Do("click");
		Assert.Contains("DrawTexture 472,344 80x80 closeHand", play.Do("screen"));
		// Within 0.5 seconds the closed hand gives way to the open one, which is why Play.Take
		// waits 0.6.
		play.Do("wait 0.5");
		Assert.Contains("DrawTexture 472,344 80x80 HandCursorOpen", play.Do("screen"));
	}

	[Fact]
	public void HandPicksUpKeyBottleAndLighterIntoFirstEmptySlots()
	{
		Play play = Room();
		string said = play.Take("Key1") + play.Take("EmptyBottle") + play.Take("LighterPick");
		// Items fill the first empty slots in the order they are taken, and slot 4 keeps the blank
		// icon that marks an empty slot.
		Assert.Equal(new[] { "KeyIcon1", "BottleIcon", "LighterIcon", "tempBlankIcon" }, new[] { Slot(1), Slot(2), Slot(3), Slot(4) });
		Assert.Equal("An empty bottle, maybe I can put something inside it.", InventoryScript.t2);
		Assert.Equal(3, Regex.Matches(said, "sound pickUpSound from Player").Count);
		// A taken object can no longer be found by name.
		Assert.All(new[] { "Key1", "EmptyBottle", "LighterPick" }, name => Assert.Null(GameObject.Find(name)));
	}

	[Fact]
	public void KeyOneOpensCupboardThenButtonOneCanBeTaken()
	{
		Play play = Room();
		play.Pickups();
		Assert.Contains("sound cupboardSound from Cupboard", play.Use(1, "Cupboard"));
		// Using the key on the cupboard empties its slot.
		Assert.Equal("tempBlankIcon", Slot(1));
		play.Do("wait 1.5");
		// Yaw is compared to one decimal place; the cupboard has turned to -70 degrees within 1.5
		// seconds.
		Assert.Equal(-70, Yaw("Cupboard"), 1);
		play.Take("Button1");
		Assert.Equal("ButtonIcon1", Slot(1));
	}

	[Fact]
	public void BottleFilledAtTapGrowsPlantAndBringsKeyTwo()
	{
		Play play = Room();
		play.Pickups();
		float height = At("FullBottle").y;
		play.Use(2, "Tap");
		// The full bottle moves up by this fixed amount as soon as the empty bottle is used,
		// checked to four decimals.
		Assert.Equal(height + 0.8942482f, At("FullBottle").y, 4);
		Assert.Equal("tempBlankIcon", Slot(2));
		play.Do("wait 1.5");
		// Water runs from about 1.5 seconds, the fill sound plays by 2.5, and the water stops by
		// 6.5.
		Assert.True(Get<ParticleEmitter>("Tapwater").emit);
		Assert.Contains("sound fillBottle from FullBottle", play.Do("wait 1"));
		play.Do("wait 4");
		Assert.False(Get<ParticleEmitter>("Tapwater").emit);
		play.Do("wait 1");
		play.Take("FullBottle");
		Assert.Equal("FullBottleIcon", Slot(2));
		Assert.Contains("sound leavesGrowing from Plant", play.Use(2, "Plant"));
		play.Do("wait 6");
		// The plant grows from a height scale of 1 to 4 within 6 seconds, and key 2 appears at its
		// spawn point.
		Assert.Equal(4, GameObject.Find("Plant").transform.localScale.y, 3);
		Assert.Equal(At("Key2Spawn"), At("Key2"));
		play.Take("Key2");
		Assert.Equal("KeyIcon2", Slot(2));
	}

	[Fact]
	public void KeyTwoSlidesTrapdoorOpenThenButtonTwoCanBeTaken()
	{
		Play play = Room();
		play.Pickups();
		play.FetchKeyTwo();
		float x = At("Trapdoor").x;
		Assert.Contains("sound trapSound from Trapdoor", play.Use(2, "Trapdoor"));
		Assert.Equal("tempBlankIcon", Slot(2));
		play.Do("wait 6");
		// The trapdoor slides 3 units down x within 6 seconds.
		Assert.Equal(x - 3, At("Trapdoor").x, 3);
		play.Take("Button2");
		Assert.Equal("ButtonIcon2", Slot(2));
	}

	[Fact]
	public void LeverBookOpensSafeAndKeyThreeOpensLockbox()
	{
		Play play = Room();
		play.Pickups();
		// Key 1 does not work the lever book; only the empty hand (slot 0) does, so the safe stays
		// at yaw 0 until then.
		Assert.DoesNotContain("BookLever", play.Use(1, "LeverBook") + play.Do("wait 2", "slot 0"));
		Assert.Equal(0, Yaw("Safe"));
		Assert.Contains("animation BookLever on LeverBook", play.Do("look LeverBook", "click", "wait 2"));
		Assert.Equal(-60, Yaw("Safe"), 1);
		play.Take("Key3");
		// Key 1 is still held here, so key 3 goes into slot 4, the first empty one.
		Assert.Equal("KeyIcon3", Slot(4));
		play.Use(4, "Lockbox");
		Assert.Equal("tempBlankIcon", Slot(4));
		play.Do("wait 2");
		Assert.Equal(40, Yaw("LockboxLid"), 1);
		play.Take("Button3");
		Assert.Equal("ButtonIcon3", Slot(4));
	}

	[Fact]
	public void LighterBurnsBinForMagnetThatFetchesKeyFourForCabinet()
	{
		Play play = Room();
		play.Pickups();
		play.Use(3, "Bin");
		// Burning the bin moves the magnet to a fixed spot within 2 seconds, and the flames stop
		// by 3.
		Assert.True(Get<ParticleEmitter>("flames").emit);
		play.Do("wait 2");
		Assert.Equal(new Vector3(30.31212f, 2.096151f, 27.18729f), At("Magnet"));
		play.Do("wait 1");
		Assert.False(Get<ParticleEmitter>("flames").emit);
		// The empty hand is selected again so that the lighter is not used on the magnet.
		play.Do("slot 0");
		play.Take("Magnet");
		Assert.Equal("MagnetIcon", Slot(4));
		float height = At("Key4").y;
		play.Use(4, "FishTank");
		// Key 4 goes straight into slot 5, while the key object rises and is gone within 6
		// seconds.
		Assert.Equal("KeyIcon4", Slot(5));
		play.Do("wait 1");
		Assert.True(At("Key4").y > height);
		play.Do("wait 5");
		Assert.Null(GameObject.Find("Key4"));
		float z = At("Cabinet").z;
		play.Use(5, "Cabinet");
		Assert.Equal("tempBlankIcon", Slot(5));
		play.Do("wait 2");
		// The cabinet slides 0.7 units along z within 2 seconds.
		Assert.Equal(z + 0.7f, At("Cabinet").z, 3);
		play.Take("Button4");
		Assert.Equal("ButtonIcon4", Slot(5));
	}

	[Fact]
	public void ButtonOnMonitorShowsItsDigitOnce()
	{
		Play play = Room();
		play.Pickups();
		play.OpenCupboard();
		Assert.Equal("blank", Material("DigitOnePlane"));
		Assert.Contains("sound digitSound from Monitor", play.Use(1, "Monitor"));
		// The first digit plane shows the code's thousands digit: for a code of 4721, 4721 / 1000
		// = 4 gives "number4".
		Assert.Equal("number" + Get<KeyPadPlayer>("KeyPadScreen").actualKeyCode / 1000, Material("DigitOnePlane"));
		// A second use of the same button plays no digit sound.
		Assert.DoesNotContain("digitSound", play.Do("wait 0.6") + play.Use(1, "Monitor"));
	}

	[Fact]
	public void RevealedCodeEnteredOnceUnlocksAndOpensDoor()
	{
		Play play = Room();
		play.Pickups();
		play.RevealCode();
		// Substring(6) strips the six letters of "number", leaving each digit, e.g. "number4"
		// gives "4".
		string code = string.Concat(new[] { "One", "Two", "Three", "Four" }.Select(place => Material("Digit" + place + "Plane").Substring(6)));
		play.Press(code);
		// Every pressed button shows the pressed material.
		Assert.All(code, digit => Assert.Equal("theMaterial", Material("KeyPad" + digit + "Button")));
		Assert.Contains("sound audioUnlocked from KeyPadScreen", play.Press("E"));
		Assert.Equal("unlock", Material("KeyPadScreen"));
		play.Do("wait 2");
		// The door has swung past -60 degrees within 2 seconds of the unlock.
		Assert.True(Yaw("MainDoor") < -60);
	}

	[Fact]
	public void WalkingIntoExitReportsWinFadesAndLoadsCredits()
	{
		Play play = Room();
		// Reaching the exit sends a completion stat to the hosting page and starts the fade.
		Assert.Contains("page kongregate.stats.submit(GameCompleted, 1)", play.Do("go Exit"));
		Assert.True(Get<FadeOut>("Main Camera").enabled);
		// The fade texture covers the whole 1024x768 screen.
		Assert.Contains("DrawTexture 0,0 1024x768 fadeOutTexture alpha", play.Do("screen"));
		// The credits level loads between 1.9 and 2.1 seconds after the exit.
		Assert.DoesNotContain("level 3", play.Do("wait 1.9"));
		Assert.Contains("level 3 loaded", play.Do("wait 0.2"));
	}

	[Fact]
	public void CreditsRunThenMenuLoads()
	{
		Play play = Room();
		play.Do("go Exit", "wait 2.1");
		Assert.Equal("Congratulations", Get<TextMesh>("CreditsLine1").text);
		Assert.Equal("", Get<TextMesh>("CreditsLine2").text);
		// After 10 more seconds the credits show their second page.
		play.Do("wait 10");
		Assert.Equal("AldeTra", Get<TextMesh>("CreditsLine1").text);
		Assert.StartsWith("Lead Programmer", Get<TextMesh>("CreditsLine2").text);
		// The menu loads between 42.1 and 42.6 seconds after the exit.
		Assert.DoesNotContain("level 1", play.Do("wait 30"));
		Assert.Contains("level 1 loaded", play.Do("wait 0.5"));
		Assert.NotNull(GameObject.Find("Menu"));
	}

	[Fact]
	public void ClockLightWindowAndHeadBobLiveInRoom()
	{
		Play play = Room();
		ClockScript clock = Get<ClockScript>("Clock");
		// Each hand turns 6 degrees (360 / 60) per count; Angle wraps the difference, so a second
		// count of 45 (270 degrees) against a yaw of -90 gives -360, which wraps to 0.
		Assert.Equal(0, Angle(Yaw("SecondHand") - clock.secondCount * 6), 1);
		Assert.Equal(0, Angle(Yaw("MinuteHand") - clock.minuteCount * 6), 1);
		int seconds = clock.secondCount;
		Assert.Contains("sound tick from Clock", play.Do("wait 1.1"));
		// The count wraps from 59 back to 0.
		Assert.Equal((seconds + 1) % 60, clock.secondCount);

		Light lamp = Get<Light>("Lamp");
		string states = "";
		// 90 steps of 0.01 seconds record the lamp as 1 for on and 0 for off; the unanchored
		// pattern needs one off step, 6 or 7 on, 30 or 31 off, then on again somewhere in the run.
		for (int frame = 0; frame < 90; frame++)
		{
			play.Do("wait 0.01");
			states += lamp.enabled ? "1" : "0";
		}
		Assert.Matches("01{6,7}0{30,31}1", states);

		// The first look at the window plays the sound and shows the figure, which has dropped to
		// a fixed height half a second later; later looks play nothing.
		Assert.Contains("sound boo from Window", play.Do("look Window"));
		Assert.Equal(new Vector3(33.55505f, 0.02277398f, 21.68588f), At("Figure"));
		play.Do("wait 0.5");
		Assert.Equal(-1.181035f, At("Figure").y);
		Assert.DoesNotContain("boo", play.Do("look Key1", "look Window"));

		// Walking with the bar hidden moves the camera off its height of 2, and 0.1 seconds of
		// standing brings it back.
		play.Do("key E", "walk 0.5");
		Assert.NotEqual(2f, At("Main Camera").y);
		play.Do("wait 0.1");
		Assert.Equal(2f, At("Main Camera").y);
	}
}
