/*
 * Plays the program through Program.Run and checks the scene by finding objects by name and
 * reading the GManager's GS. The constructor calls Program.Start, so every test begins in a
 * freshly loaded Intro with a flat device. Host, Input, Time and Random hold static state, which
 * is why parallel test runs are switched off. Run captures what a command list prints, so tests
 * can look for the load, audio, vibrate and open lines.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example program in Intro and plays through its commands and frames.
/// </summary>
public class GameTests
{
	public GameTests()
	{
		Program.Start();
	}

	private static string Run(params string[] words)
	{
		// Console.Out is put back in finally, so a command that throws does not leave later output
		// captured.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Program.Run(words);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	private static GameObject Find(string name)
	{
		return Host.Find(name);
	}

	/// <summary>
	/// GameManager is looked up each time, because a scene load replaces it with a new object.
	/// </summary>
	private static GameState State
	{
		get { return Find("GameManager").GetComponent<GManager>().GS; }
	}

	private static float Aim
	{
		get
		{
			// eulerAngles.x reads in 0..360, so folding values above 180 gives signed degrees: 339
			// becomes -21.
			float x = Find("Hand").transform.eulerAngles.x;
			return x > 180f ? x - 360f : x;
		}
	}

	[Fact]
	public void KeysTiltAndButtonsAimTheHandWithinTwentyOneDegrees()
	{
		Run("click", "Start");
		Run("click", "Right");
		Assert.Equal(6f, Aim, 1);
		Run("click", "Left");
		Assert.Equal(3f, Aim, 1);
		Run("key", "LeftArrow");
		Assert.Equal(0f, Aim, 1);
		Run("key", "RightArrow");
		Assert.Equal(3f, Aim, 1);
		Run("tilt", "0.5", "0", "0");
		Assert.Equal(4f, Aim, 1);
		Run("tilt", "0", "0", "0", "click", "Left");
		Assert.Equal(3f, Aim, 1);
		Run("click", "Right");
		Assert.Equal(4f, Aim, 1);
		Run("tilt", "0.7", "0", "0", "wait", "1");
		Assert.Equal(21f, Aim, 1);
		Run("tilt", "-0.5", "0", "0");
		Assert.Equal(20f, Aim, 1);
		Run("tilt", "-0.7", "0", "0", "wait", "1");
		Assert.Equal(-21f, Aim, 1);
		Run("tilt", "0.3", "0", "-0.3", "wait", "0.5");
		Assert.Equal(-21f, Aim, 1);
		Assert.Equal(GameState.Ready, State);
	}

	[Theory]
	[InlineData("key Space")]
	[InlineData("tilt 0 0 0.75")]
	[InlineData("click Shoot")]
	public void EachReleaseThrowsTheSticksUntilTheyRest(string release)
	{
		// A fixed seed makes the throw's Random draws repeat on every run.
		Run("click", "Start", "seed", "3");
		Assert.Contains("audio GameManager: Go", Run("send", "GameManager", "GO"));
		string output = Run(release.Split(' '));
		Assert.Contains("audio Whip: Whip", output);
		Assert.Contains("vibrate", output);
		Assert.False(Find("Shoot").activeInHierarchy);
		Assert.True(Find("yut4").rigidbody.velocity.y > 0f);
		Assert.Equal(GameState.Play, State);
		// 0.9 s is 54 frames and 0.2 s is 12 more: still Play after 54 frames, High after 66.
		Run("wait", "0.9");
		Assert.Equal(GameState.Play, State);
		Run("wait", "0.2");
		Assert.Equal(GameState.High, State);
		Run("wait", "3.8");
		Assert.Equal(GameState.High, State);
		// Each wait 0 runs one frame, so the loop allows up to 600 frames, ten seconds at 1/60 s.
		for (int frame = 0; State != GameState.End && frame < 600; frame++)
		{
			Run("wait", "0");
		}
		Assert.Equal(GameState.End, State);
		for (int i = 1; i <= 4; i++)
		{
			// Rigidbody.Step clamps a landed stick to exactly y = 0, so an exact comparison holds.
			Assert.Equal(0f, Find("yut" + i).transform.position.y);
		}
	}

	/// <summary>
	/// Each case gives the four sticks' x tilts, the name logged after "Results - " and the texture
	/// and clip name; the MO case shows these two names can differ.
	/// </summary>
	[Theory]
	[InlineData(50f, 90f, 100f, 130f, "MO", "Mo")]
	[InlineData(0f, 40f, 140f, 300f, "Yut", "Yut")]
	[InlineData(0f, 0f, 60f, 0f, "Gul", "Gul")]
	[InlineData(60f, 0f, 0f, 60f, "Gae", "Gae")]
	[InlineData(0f, 60f, 60f, 60f, "Do", "Do")]
	[InlineData(60f, 60f, 60f, 0f, "BackDo", "BackDo")]
	public void RestingSticksCallTheThrow(float yut1, float yut2, float yut3, float yut4, string name, string call)
	{
		// The sticks settle for 4.5 s and their rotations are then overwritten, so the result
		// comes from each case's angles.
		Run("click", "Start", "click", "Shoot", "wait", "4.5");
		float[] angles = { yut1, yut2, yut3, yut4 };
		for (int i = 0; i < 4; i++)
		{
			Find("yut" + (i + 1)).transform.rotation = Quaternion.Euler(angles[i], 0f, 0f);
		}
		Assert.False(Find("Replay").activeInHierarchy);
		string output = Run("wait", "0.6");
		Assert.Equal(GameState.End, State);
		Assert.Contains("Results - " + name, output);
		Assert.Equal(call, Find("GUI_Result").guiTexture.texture.name);
		Assert.Contains("audio GameManager: " + call, output);
		Assert.DoesNotContain("Finish", output);
		Assert.True(Find("Replay").activeInHierarchy);
		Assert.Contains("audio GameManager: Finish", Run("wait", "0.5"));
	}

	[Fact]
	public void ReplayDeathZoneHomeAndStartLoadFreshScenes()
	{
		Assert.Contains("load Play", Run("click", "Start"));
		Assert.True(Find("GUI_Black").activeInHierarchy);
		Assert.DoesNotContain("load", Run("click", "Replay", "wait", "1.1"));
		Assert.False(Find("GUI_Black").activeInHierarchy);
		GameObject thrown = Find("GameManager");
		// Touching the DeathZone with Floor, the first untagged object with a collider, loads
		// nothing, while a stick face reloads Play.
		Assert.DoesNotContain("load", Run("click", "Shoot", "touch", "DeathZone", "Untagged"));
		Assert.Contains("load Play", Run("touch", "DeathZone", "yut2Dn"));
		Assert.NotSame(thrown, Find("GameManager"));
		Assert.True(Find("Shoot").activeInHierarchy);
		Run("click", "Shoot", "wait", "6");
		Assert.Equal(GameState.End, State);
		Assert.Contains("load Play", Run("click", "Replay"));
		Assert.Equal(GameState.Ready, State);
		Assert.Equal(0f, Find("yut1").transform.position.x);
		Assert.Contains("load Intro", Run("click", "Shoot", "wait", "6", "click", "Home"));
		Assert.NotNull(Find("Logo"));
	}

	[Fact]
	public void CameraTurnsOnPlayAndFollowsTheSticks()
	{
		Run("click", "Start", "wait", "0.5");
		Transform camera = Find("Main Camera").transform;
		Vector3 start = camera.position;
		float tilt = camera.eulerAngles.x;
		Run("click", "Shoot", "wait", "0.5");
		Assert.True(camera.eulerAngles.x < tilt - 5f);
		// Vector3's Equals uses the tolerance of ==, so the camera must stay put while it turns.
		Assert.Equal(start, camera.position);
		Run("wait", "2");
		Assert.True(camera.position.y > start.y + 1f);
		Assert.True(camera.position.x < start.x - 1f);
		Run("wait", "2");
		Assert.Equal(GameState.High, State);
		Assert.True((camera.rotation * new Vector3(0f, 0f, 1f)).x > 0.4f);
		Run("wait", "1");
		Assert.Equal(GameState.End, State);
		float high = camera.position.y;
		Run("wait", "1");
		Assert.True(camera.position.y < high - 1f);
		Run("wait", "10");
		Assert.Equal(4f, camera.position.y, 1);
		Assert.Equal(16f, Find("Hand").transform.position.x, 1);
	}

	[Fact]
	public void OnlyAnUpSideLandingClacks()
	{
		Run("click", "Start");
		Assert.Contains("audio Clack: Clack", Run("touch", "Floor", "yut3Up"));
		Assert.DoesNotContain("Clack", Run("touch", "Floor", "yut3Dn"));
	}

	[Fact]
	public void IntroAnimatesAndOpensItsLinks()
	{
		Transform camera = Find("Main Camera").transform;
		Vector3 hand = Find("Hand").transform.position;
		Vector3 shadow = Find("Shadow").transform.position;
		// Two seconds are 120 frames; the Stick ends about three units from the Board at the
		// origin.
		string output = Run("wait", "2");
		Assert.Contains("audio Music: Music", output);
		Assert.True(camera.eulerAngles.y < 248f);
		Assert.True(camera.position.z > -10f);
		Assert.Equal(120f, Find("Logo").transform.eulerAngles.z, 1);
		Vector3 stick = Find("Stick").transform.position;
		Assert.Equal(-1.5f, stick.x, 1);
		Assert.Equal(-2.6f, stick.z, 1);
		Assert.NotEqual(hand, Find("Hand").transform.position);
		Assert.NotEqual(shadow, Find("Shadow").transform.position);
		Run("wait", "10");
		Assert.Equal(11f, Find("Hand").transform.position.y, 1);
		Assert.Contains("open http://www.bravifen.example", Run("click", "Internet"));
		Assert.Contains("open http://youtu.be/", Run("click", "Manual"));
	}
}
