/*
 * Runs the scenes of Program.Scenes through the stub SceneManager under xUnit: a scene is built,
 * stepped one frame at a time with the keys held in that frame, then checked through positions,
 * texts, spot angles, the build index or captured console output. Objects are looked up by name
 * among active ones, so a destroyed one reads as null. SceneManager, PlayerPrefs, the redirected
 * console and the static speed field are shared by every test in the process.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
	static void Load(int scene)
	{
		SceneManager.scenes = Program.Scenes;
		SceneManager.Build(scene);
		// One empty frame runs every script's Start before a test acts, and already applies a
		// frame of gravity, which is why the player starts just below 0.
		SceneManager.Frame();
	}

	static void Frames(int count, params KeyCode[] keys)
	{
		for (; count > 0; count--)
			SceneManager.Frame(keys);
	}

	static GameObject Find(string name) => GameObject.Find(name);
	static void Move(string name, float x, float y) => Find(name).transform.position = new Vector3(x, y);
	/// <summary>
	/// Puts the player's centre on the target's, so the next frame finds the pair overlapping and
	/// sends OnTriggerEnter2D to both.
	/// </summary>
	static void Touch(string what) => Find("Player").transform.position = Find(what).transform.position;
	static float Spot => Find("Spotlight").GetComponent<Light>().spotAngle;

	static StringWriter Log()
	{
		var log = new StringWriter();
		// Console.Out stays redirected after the test; Debug.Log output lands in the returned
		// writer.
		Console.SetOut(log);
		return log;
	}

	[Fact]
	public void PlayerRunsRightFallsAndFlapsUp()
	{
		Load(1);
		var player = Find("Player").transform;
		Assert.True(player.position.y < 0);
		SceneManager.Frame(KeyCode.Space);
		SceneManager.Frame();
		Assert.Equal(0.18f, player.position.x, 3);
		Assert.True(player.position.y > 0);
	}

	[Fact]
	public void VelocidadAddsTwoToSpeedAndEveryTouchLogsIt()
	{
		Load(1);
		var log = Log();
		Touch("Power");
		SceneManager.Frame();
		Touch("Velocidad");
		SceneManager.Frame();
		Assert.Equal(5, scrPlayerMovimiento.speed);
		Assert.Equal(new[] { "3", "5" }, log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
	}

	[Theory]
	[InlineData(1, 84)]
	[InlineData(2, 82)]
	public void SpaceNarrowsTheSpotlightAndPowerOpensItTo85(int scene, float narrowed)
	{
		Load(scene);
		// Space is newly down only in the first of the three frames and held in the other two,
		// since GetKeyDown compares with the previous frame.
		Frames(3, KeyCode.Space);
		Assert.Equal(narrowed, Spot);
		Touch("Power");
		SceneManager.Frame();
		Assert.Equal(85, Spot);
		Assert.Null(Find("Power"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void SpotlightStopsNarrowingBelow20(int scene)
	{
		Load(scene);
		Find("Spotlight").GetComponent<Light>().spotAngle = 20;
		SceneManager.Frame(KeyCode.Space);
		SceneManager.Frame();
		// The empty frame released Space, so this is a second key-down: the first took 20 to 19,
		// and at 19 the angle no longer narrows.
		SceneManager.Frame(KeyCode.Space);
		Assert.Equal(19, Spot);
	}

	[Theory]
	[InlineData("Suelo")]
	[InlineData("Aranya")]
	public void TouchingTheGroundOrAnEnemyLoadsGameOver(string what)
	{
		Load(1);
		Touch(what);
		SceneManager.Frame();
		Assert.Equal(4, SceneManager.buildIndex);
	}

	[Fact]
	public void SpiderTurnsOneBelowAndOneAboveWhereItStarted()
	{
		Load(1);
		// With the ground gone, the falling player cannot end the scene by touching it during the
		// 150 frames.
		UnityEngine.Object.Destroy(Find("Suelo"));
		var spider = Find("Aranya").transform;
		Assert.Equal(-0.04f, spider.position.y, 3);
		float low = 0, high = 0;
		for (int i = 0; i < 150; i++)
		{
			SceneManager.Frame();
			low = Math.Min(low, spider.position.y);
			high = Math.Max(high, spider.position.y);
		}
		Assert.InRange(low, -1.05f, -0.99f);
		Assert.InRange(high, 0.99f, 1.05f);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void MetrosShowsThePlayersX(int scene)
	{
		Load(scene);
		Move("Player", 12.4f, 0);
		SceneManager.Frame();
		Assert.Equal("12", Find("Metros").GetComponent<Text>().text);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void CameraFollowsThePlayersX(int scene)
	{
		Load(scene);
		Move("Player", 5, 0);
		SceneManager.Frame();
		var camera = Find("Main Camera").transform.position;
		Assert.Equal(Find("Player").transform.position.x, camera.x);
		Assert.Equal(-10, camera.z);
	}

	[Theory]
	[InlineData("Buho", 14 - 12)]
	[InlineData("Serpiente", 30 - 1)]
	public void SoundPlaysOnceThePlayerIsNear(string animal, float x)
	{
		Load(1);
		var sound = Find(animal).GetComponent<AudioSource>();
		Move("Player", x - 0.2f, 0);
		SceneManager.Frame();
		Assert.True(sound.mute);
		Move("Player", x, 0);
		SceneManager.Frame();
		Assert.False(sound.mute);
	}

	[Theory]
	[InlineData(5)]
	[InlineData(50)]
	public void GameOverShowsTheRunAndKeepsTheLongerRecord(float record)
	{
		PlayerPrefs.SetFloat("Record", record);
		Load(1);
		var log = Log();
		// At Suelo's height the first frame overlaps it and loads scene 4; the second frame runs
		// that scene's scripts.
		Move("Player", 10, -6);
		Frames(2);
		Assert.Equal("10", Find("Score").GetComponent<Text>().text);
		Assert.Equal(Math.Max(record, 10.06f), PlayerPrefs.GetFloat("Record"), 3);
		Assert.EndsWith(PlayerPrefs.GetFloat("Record") + Environment.NewLine, log.ToString());
	}

	[Fact]
	public void MenuShowsTheRecord()
	{
		PlayerPrefs.SetFloat("Record", 42);
		Load(0);
		Assert.Equal("Record: 42", Find("Record").GetComponent<Text>().text);
	}

	[Theory]
	[InlineData(KeyCode.Space, 1)]
	[InlineData(KeyCode.Escape, 0)]
	public void GameOverPlaysAgainOnSpaceAndGoesToTheMenuOnEscape(KeyCode key, int loaded)
	{
		Load(4);
		SceneManager.Frame(key);
		Assert.Equal(loaded, SceneManager.buildIndex);
	}

	[Fact]
	public void SecondPlayerPushesUpAndRightAndAddsItsXOnATouch()
	{
		Load(2);
		SceneManager.Frame(KeyCode.Space);
		SceneManager.Frame();
		var player = Find("Player").transform.position;
		Assert.True(player.x > 0 && player.y > 0);
		Move("Player", 4, 0);
		SceneManager.Frame();
		// Power sits at (4, 0), so this move is the touch that adds about 4 to contador.
		Assert.Equal(4, Find("Player").GetComponent<ScrPlayerLight>().contador, 1);
	}

	[Fact]
	public void PlatformMovesRightBySpeedUnitsASecond()
	{
		Load(2);
		Frames(9);
		// Load's frame plus nine makes ten frames of 0.02 s; at speed 2 that adds 0.4 to the start
		// at x 2.
		Assert.Equal(2.4f, Find("Plataforma").transform.position.x, 3);
	}

	[Theory]
	[InlineData("Plataforma", 10, -3)]
	[InlineData("Player", 0, -10)]
	public void DestroyZonesDestroyWhatTouchesThem(string what, float x, float y)
	{
		Load(2);
		Move(what, x, y);
		SceneManager.Frame();
		Assert.Null(Find(what));
	}
}
