// Does the Unity editor's part: builds the game's scenes in code and plays a frame for each line of standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Program
{
	/// <summary>
	/// Scene builders keyed by build index; Build clears the object list and runs one, and each new
	/// GameObject adds itself to that list. With no entry for 3, building scene 3 throws.
	/// </summary>
	public static Dictionary<int, Action> Scenes = new()
	{
		[0] = () =>
		{
			new GameObject("Menu").AddComponent<restart>();
			var record = new GameObject("Record");
			record.AddComponent<scoreGame>().scoreText = record.AddComponent<Text>();
		},
		[1] = () =>
		{
			var player = Player(out var metros);
			player.AddComponent<scrPlayer>();
			player.AddComponent<scrPlayerMovimiento>();
			player.AddComponent<scrPlayerLight>();
			player.AddComponent<scrPlayerMetros>().metrosText = metros;
			new GameObject("Main Camera").AddComponent<scrCamera>();
			At("Power", 4, 0).tag = "Power";
			// AddComponent returns the component, whose gameObject leads back to the object, so
			// the tag is set in the same chain.
			At("Velocidad", 8, 0).AddComponent<velocidad>().gameObject.tag = "Velocidad";
			var buho = new GameObject("Buho");
			buho.transform.position = new Vector3(14, 4);
			buho.AddComponent<AudioSource>();
			buho.AddComponent<scrBuhoSound>();
			At("Aranya", 20, 0).AddComponent<scrAranyaMovimiento>().gameObject.AddComponent<ScrMuerteEnemigo>();
			At("Serpiente", 30, -3).AddComponent<AudioSource>().gameObject.AddComponent<srcSerpienteSound>().gameObject.AddComponent<ScrMuerteEnemigo>();
			// At y -6 and 1000 wide, the player touches it anywhere between x -500 and 500 once
			// its centre is within 1 of -6.
			At("Suelo", 0, -6, 1000).tag = "Muerte";
		},
		[2] = () =>
		{
			var player = Player(out var metros);
			player.AddComponent<ScrPlayerMovimiento>();
			player.AddComponent<ScrPlayerLight>();
			player.AddComponent<ScrPlayerMetros>().metrosText = metros;
			new GameObject("Main Camera").AddComponent<ScrCamera>();
			At("Power", 4, 0);
			At("Plataforma", 2, -3).AddComponent<Plataforma>().speed = 2;
			At("Destroy", 10, -3).AddComponent<Destroy>();
			At("Suelo", 0, -10, 1000).AddComponent<scrDestroy>();
		},
		[4] = () =>
		{
			var board = new GameObject("Score");
			board.AddComponent<score>().scoreText = board.AddComponent<Text>();
			new GameObject("Restart").AddComponent<restart>();
			new GameObject("Salir").AddComponent<ScrSalirMenu>();
		},
	};

	/// <summary>
	/// Shared by both playing scenes: a player under gravity, a child Spotlight starting at 85
	/// degrees, and a separate Metros text handed back through metros.
	/// </summary>
	static GameObject Player(out Text metros)
	{
		var player = new GameObject("Player");
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Collider2D>();
		var spotlight = new GameObject("Spotlight");
		spotlight.transform.parent = player.transform;
		spotlight.AddComponent<Light>().spotAngle = 85;
		metros = new GameObject("Metros").AddComponent<Text>();
		new GameObject("Salir").AddComponent<ScrSalirMenu>();
		return player;
	}

	/// <summary>
	/// Width stretches only the collider's x size; its height stays 1.
	/// </summary>
	static GameObject At(string name, float x, float y, float width = 1)
	{
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, y);
		g.AddComponent<Collider2D>().size = new Vector2(width, 1);
		return g;
	}

	static void Main(string[] args)
	{
		SceneManager.scenes = Scenes;
		SceneManager.Build(args.Length > 0 ? int.Parse(args[0]) : 0);
		for (string line; (line = Console.ReadLine()) != null;)
		{
			// Each line names the keys held in that frame, separated by spaces; a blank line plays
			// a frame with no key, and an unknown name throws from Enum.Parse.
			SceneManager.Frame(line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<KeyCode>).ToArray());
			Console.WriteLine($"scene {SceneManager.buildIndex}: " + string.Join("; ", SceneManager.objects.Where(g => g.activeSelf).Select(Show)));
		}
	}

	/// <summary>
	/// Shows the Text, else the Light's angle, else playing for an unmuted AudioSource; a Metros
	/// text of 12 at the origin gives Metros (0, 0) 12, and TrimEnd drops the space when none
	/// applies.
	/// </summary>
	static string Show(GameObject g) =>
		$"{g.name} ({g.transform.position.x:0.##}, {g.transform.position.y:0.##}) {g.GetComponent<Text>()?.text ?? g.GetComponent<Light>()?.spotAngle.ToString() ?? (g.GetComponent<AudioSource>()?.mute == false ? "playing" : "")}".TrimEnd();
}
