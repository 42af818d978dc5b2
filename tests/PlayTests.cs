// The game played as a player would: the start's commands (taps, drags, waits) on its scenes.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PlayTests
{
	/// <summary>
	/// Each chain plays one scene through to the next; "wait 7.1" outlasts the splash's seven
	/// seconds.
	/// </summary>
	const string ToMaking = "wait 7.1; tap play; tap item; tap next";
	const string ToFilling = "tap btn; wait 6.1; drag sapoon rct1; wait 12.5; tap next; wait 0.1";
	/// <summary>
	/// Three drags of s1 play Filling's three rounds before next leads to Freezing, index 6.
	/// </summary>
	const string ToFreezing = "wait 2; drag s1 rct1; wait 4; drag s1 rct1; wait 4; drag s1 rct1; wait 6.5; tap next; wait 0.1";

	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts from a fresh scene 0; tests
	/// run one at a time because Host and Console are shared static state.
	/// </summary>
	public PlayTests()
	{
		Program.Start();
	}

	static string ToMix(int flavour)
	{
		// The flavour picks which of btn1 to btn4 on the slider is tapped.
		return ToMaking + "; wait 3; drag jug rct1; wait 9; drag bowl rct1; wait 13; tap btn" + flavour + "; wait 3; tap next; wait 0.1";
	}

	/// <summary>
	/// Plays the commands, and returns what the game printed meanwhile.
	/// </summary>
	static string Play(string commands)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		// Capturing Console shows what the stubs print, such as "Opening" lines and "[sound]"
		// notes.
		Console.SetOut(printed);
		// Split(';') leaves leading spaces, which Run's RemoveEmptyEntries drops.
		foreach (string command in commands.Split(';'))
			Program.Run(command);
		Console.SetOut(console);
		return printed.ToString();
	}

	static Transform Of(string name)
	{
		// An absent or inactive name makes Find return null, so this throws.
		return GameObject.Find(name).transform;
	}

	/// <summary>
	/// Samples up to ten times, every 0.04 s, so 0.4 s in all; any exact change in the value
	/// counts.
	/// </summary>
	static bool Moves(Func<float> read)
	{
		float first = read();
		for (int i = 0; i < 10; i++)
		{
			Play("wait 0.04");
			if (read() != first)
				return true;
		}
		return false;
	}

	[Fact]
	public void SplashLoadsTheMenuAfterSevenSecondsNotBefore()
	{
		// 6.9 s is 345 frames; the menu loads only at the end of the frame after the splash asks
		// for it.
		Play("wait 6.9");
		Assert.Equal(0, Application.loadedLevel);
		Play("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MenuOpensTheStoreAndPolicyPagesAndPlayGoesToSelection()
	{
		// Application.OpenURL only prints the address, so the printed text proves each page was
		// asked for while the scene stays at 1.
		string printed = Play("wait 7.1; tap rate; tap policy");
		Assert.Contains("https://play.google.com/store/apps/details?id=com.examplegames.candy.shop.sweet.candy.maker.cooking.game", printed);
		Assert.Contains("http://privacy.example/privacy-policy.html#", printed);
		Assert.Equal(1, Application.loadedLevel);
		Play("tap play");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void SelectionNextIsOffUntilAnItemIsPicked()
	{
		// Next starts disabled, so this tap leaves the scene at 2.
		Play("wait 7.1; tap play; tap next");
		Assert.Equal(2, Application.loadedLevel);
		Play("tap item");
		Assert.Equal(1f, GameObject.Find("next").GetComponent<SpriteRenderer>().color.a);
		Play("tap next");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void MakingPoursJugAndBowlThenTheFlavourFillsItsLayer()
	{
		Play(ToMaking + "; wait 3; drag jug rct1; wait 9");
		Assert.Equal(1f, Of("layer1").localScale.x, 2);
		Play("tap btn2");
		Assert.Equal(0, GameManager.Instance.btns);
		// Pressing without releasing checks the bowl's sortingOrder while it is held.
		Host.Press(Camera.main.WorldToScreenPoint(Of("bowl").position));
		Assert.Equal(15, GameObject.Find("bowl").GetComponent<SpriteRenderer>().sortingOrder);
		Host.Release();
		Play("drag bowl rct1; wait 13");
		Assert.Equal(1f, Of("layer2").localScale.x, 2);
		Play("tap btn2; wait 2.5");
		Assert.Equal(2, GameManager.Instance.btns);
		Assert.Equal(1f, Of("layer4").localScale.x, 2);
		// With flavour 2, layer4 fills and layer3 stays at scale 0.
		Assert.Equal(0f, Of("layer3").localScale.x);
		Assert.False(GameObject.Find("next").GetComponent<SpriteRenderer>().enabled);
		Play("tap next");
		Assert.Equal(3, Application.loadedLevel);
		Play("wait 0.2; tap next");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void ADropOutsideTheZonePutsTheItemBack()
	{
		Play(ToMaking + "; wait 3; drag jug next; wait 2");
		// Dropped away from rct1, the jug ends at (1.64, 0.19), not at its start of x = 9.
		Assert.Equal(1.64f, Of("jug").position.x, 2);
		Assert.Equal(0.19f, Of("jug").position.y, 2);
		Play("drag jug rct1; wait 2");
		Assert.Equal(0.15f, Of("jug").position.x, 2);
	}

	[Fact]
	public void MixStirsTheChosenFlavourToItsFinal()
	{
		Play(ToMix(1));
		Assert.Equal(1f, Of("layer3").localScale.x);
		Assert.Equal(0f, Of("layer4").localScale.x);
		Play("tap btn; wait 6.1; drag sapoon rct1; wait 3");
		Assert.True(GameObject.Find("anim1").GetComponent<Animator>().enabled);
		Assert.Equal(0f, Of("layer3").localScale.x);
		Play("wait 9.5");
		Assert.Equal(1f, Of("final1").localScale.x);
		Assert.Equal(9f, Of("sapoon").position.x, 2);
		Play("tap next");
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void FillingPlaysThreeRoundsOfTheChosenGroup()
	{
		Play(ToMix(3) + "; " + ToFilling);
		Assert.Equal(1f, Of("3").localScale.x);
		Assert.Equal(0f, Of("1").localScale.x);
		Play("wait 2; drag s1 rct1; wait 4");
		Assert.Equal(0.8f, Of("3").localScale.x, 2);
		Assert.Equal(1f, Of("grapes1").localScale.x);
		Play("drag s1 rct1; wait 4; drag s1 rct1; wait 4");
		Assert.Equal(0.4f, Of("3").localScale.x, 2);
		Assert.Equal(1f, Of("grapes3").localScale.x);
		Assert.False(GameObject.Find("next").GetComponent<SpriteRenderer>().enabled);
		Play("wait 2.5; tap next");
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void FreezingSwapsTheChosenGroupForItsFrozenOne()
	{
		Play(ToMix(4) + "; " + ToFilling + "; " + ToFreezing);
		Assert.Equal(1f, Of("4").localScale.x);
		Play("tap open_btn; drag bar rct1; wait 1.3; tap close_btn");
		Assert.Equal(0f, Of("freezer").localScale.x);
		Play("wait 0.5; tap close_btn; wait 6.6");
		Assert.Equal(0f, Of("4").localScale.x);
		Assert.Equal(1f, Of("44").localScale.x);
		// Freezing's next asks for build index 7, past the seven scenes, so LoadLevel prints the
		// error and scene 6 stays.
		Assert.Contains("build index 7", Play("wait 8; tap next"));
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void DecorativeEffectsMoveTheirObjects()
	{
		Play("wait 1");
		Assert.True(Moves(() => Of("spinner").localEulerAngles.z));
		Play("wait 6.1");
		Assert.True(Moves(() => Of("title").position.y));
		Assert.True(Moves(() => Of("title").localEulerAngles.z));
		Assert.True(Moves(() => Of("play").localScale.x));
		Assert.True(Moves(() => Of("rate").localScale.x));
		Play("tap play");
		// On Selection, "next" is the button carrying LeftArrowEffect.
		Assert.True(Moves(() => Of("next").position.x));
	}
}
