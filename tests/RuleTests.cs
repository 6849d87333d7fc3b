/*
 * Checks the game's refusals from the room: items used on the wrong object, things still shut
 * away, a wrong keypad code, and the right code typed before all four digits are shown. Each test
 * plays to the point of the refusal and then asserts that positions, scales, slot icons and
 * materials stay at their starting values, or that the keypad clears itself.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The rules that the jobs rest on: what the game refuses, and what it does only once.
/// </summary>
public class RuleTests
{
	[Fact]
	public void WrongItemOnAnObjectDoesNothing()
	{
		Play play = Room();
		play.Pickups();
		play.Use(1, "Trapdoor");
		play.Use(2, "Plant");
		play.Use(3, "Cupboard");
		play.Do("wait 6");
		// Starting values: the trapdoor at x 32, the plant at height scale 1 and the cupboard at
		// yaw 0, even after 6 seconds.
		Assert.Equal(32, At("Trapdoor").x);
		Assert.Equal(1, GameObject.Find("Plant").transform.localScale.y);
		Assert.Equal(0, Yaw("Cupboard"));
		Assert.Equal(new[] { "KeyIcon1", "BottleIcon", "LighterIcon" }, new[] { Slot(1), Slot(2), Slot(3) });
	}

	[Fact]
	public void ThingsNotYetFreeCannotBeTaken()
	{
		Play play = Room();
		play.Take("Button1");
		play.Take("Key3");
		Assert.NotNull(GameObject.Find("Button1"));
		Assert.NotNull(GameObject.Find("Key3"));
		Assert.Equal("tempBlankIcon", Slot(1));
		play.Do("look Button2");
		// Things still covered answer to their cover's name.
		Assert.Equal("Trapdoor", WhatAmILookingAt.currentObject);
		play.Do("look Button3");
		Assert.Equal("Lockbox", WhatAmILookingAt.currentObject);
	}

	[Fact]
	public void WrongCodeIsDeniedForThreeSecondsAndClearsEntry()
	{
		Play play = Room();
		play.Pickups();
		play.RevealCode();
		KeyPadPlayer keypad = Get<KeyPadPlayer>("KeyPadScreen");
		// Adding 1 with wraparound makes the code wrong, e.g. 9999 gives "0000"; the fifth digit
		// is one not in it, so its button staying unpressed shows that entry stops at four digits.
		string wrong = ((keypad.actualKeyCode + 1) % 10000).ToString("0000");
		char fifth = "0123456789".First(digit => !wrong.Contains(digit));
		play.Press(wrong + fifth);
		Assert.Equal("theMaterial", Material("KeyPad" + wrong[0] + "Button"));
		Assert.Equal("origMaterial", Material("KeyPad" + fifth + "Button"));
		Assert.Contains("sound audioDenied from KeyPadScreen", play.Press("E"));
		Assert.Equal("denied", Material("KeyPadScreen"));
		Assert.Equal(0, keypad.counter);
		Assert.Equal(0, keypad.keyCodePosOne + keypad.keyCodePosTwo + keypad.keyCodePosThree + keypad.keyCodePosFour);
		Assert.Equal("origMaterial", Material("KeyPad" + wrong[0] + "Button"));
		play.Do("wait 3");
		Assert.Equal("locked", Material("KeyPadScreen"));
		Assert.Equal(0, Yaw("MainDoor"));
	}

	[Fact]
	public void RightCodeIsDeniedUntilAllFourDigitsAreShown()
	{
		Play play = Room();
		string code = Get<KeyPadPlayer>("KeyPadScreen").actualKeyCode.ToString("0000");
		// Typed before any button is used on the monitor, even the right code is denied.
		Assert.Contains("sound audioDenied from KeyPadScreen", play.Press(code + "E"));
		Assert.Equal("denied", Material("KeyPadScreen"));
	}
}
