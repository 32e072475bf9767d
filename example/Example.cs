// Plays the Unity editor's part (the level's scene file) and the player's (commands on standard input).
using System;
using System.Globalization;
using System.Linq;
using FluffyUnderware.Curvy.Controllers;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
	/// <summary>
	/// The GameObject constructor adds the new object to Engine.objects, so each call puts it in
	/// the current scene and returns its new T component.
	/// </summary>
	static T Add<T> (string name) where T : Component, new () => new GameObject (name).AddComponent<T> ();
	/// <summary>
	/// First throws when no object has that exact name, so a command naming a missing object fails.
	/// </summary>
	public static GameObject Find (string name) => Engine.objects.First (g => g.name == name);

	static void Build (string level)
	{
		// Any other level, such as MainMenu, stays empty, because Frame cleared the objects before
		// calling build.
		if (level != "Level")
			return;
		var menu = Add<MenuScript> ("Menu");
		menu.gameObject.AddComponent<AudioSource> ();
		menu.BtnPress = new AudioClip { name = "click", length = 0.2f };
		menu.PauseBtn = new GameObject ("PauseBtn");
		menu.PauseMenu = new GameObject ("PauseMenu");
		menu.LevelFailed = new GameObject ("LevelFailed");
		menu.LevelComplete = new GameObject ("LevelComplete");
		var human = Add<Collider> ("Human").gameObject;
		var enemy = new[] { new GameObject ("Enemy1"), new GameObject ("Enemy2"), new GameObject ("Enemy3") };
		var skip = new GameObject ("SkipBtn");
		skip.SetActive (false);
		// dynamic binds these fields by name at run time, so both platform types get the same
		// human, enemies and skip button, with every spawn point on the platform's own object.
		foreach (dynamic platform in new MonoBehaviour[] { Add<StartPlatform> ("StartPlatform"), Add<Plateform> ("Station") })
		{
			platform.Human = human;
			platform.Enemy = enemy;
			platform.SkipBtn = skip;
			platform.SpawnPoint = platform.gameObject;
			platform.EnemySpawn = new GameObject[] { platform.gameObject, platform.gameObject, platform.gameObject };
		}
		var water = Add<RollerCoaterEffectAll> ("Water");
		water.gameObject.AddComponent<AudioSource> ();
		water.PS = water.gameObject.AddComponent<ParticleSystem> ();
		water.waterSplas = new AudioClip { name = "splash", length = 1 };
		Add<SpeedLimit> ("SpeedLimit").FillOut = Add<Image> ("FillOut");
		var ambience = Add<soundEffect> ("Ambience");
		ambience.gameObject.AddComponent<AudioSource> ();
		ambience.enviroment = new AudioClip { name = "ambience", length = 5 };
		Add<Collider> ("Roller").gameObject.tag = "Roller";
	}

	public static void Start ()
	{
		Engine.levels = new[] { "MainMenu", "Level" };
		Engine.build = Build;
		// This only queues Level; the Frame(0) after it builds the scene and runs every Start
		// without moving time.
		Application.LoadLevelAsync ("Level");
		Engine.Frame (0);
	}

	public static void Do (string line)
	{
		// A line with no words throws here; otherwise the first word names an object, the second a
		// method sent to all its components, and the rest objects whose Collider is passed, as in
		// Station OnTriggerEnter Roller.
		var w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// A number is seconds, run as 0.1 s frames: 1.4 gives 14; Math.Round rounds halves to
		// even, so 0.25 gives 2.
		if (float.TryParse (w[0], CultureInfo.InvariantCulture, out var seconds))
			for (var i = 0; i < Math.Round (seconds * 10); i++)
				Engine.Frame (0.1f);
		else if (w[0] == "sound")
			PlayerPrefs.SetInt ("Sound", int.Parse (w[1]));
		else if (w[0] == "speeding")
			SplineController.GameOver = true;
		else
			Engine.Send (Find (w[0]), w[1], w.Skip (2).Select (o => Find (o).GetComponent<Collider> ()).ToArray ());
		// This zero-length frame lets a load queued by the command happen and new scripts run
		// Start before Main prints.
		Engine.Frame (0);
	}

	public static void Main ()
	{
		Start ();
		for (string line; (line = Console.ReadLine ()) != null;)
		{
			Do (line);
			Console.WriteLine ($"{line}: {Engine.levels[Application.loadedLevel]}, timeScale {Time.timeScale}, Loading1 {Loading.Loading1}, count {HumanAI.count}, Over {Plateform.Over}");
			Console.WriteLine ("  " + string.Join (", ", Engine.objects.Select (g => g.name + (g.activeSelf ? "" : " hidden")
				+ (g.GetComponent<AudioSource> () is { isPlaying: true } a ? " plays " + a.clip.name : "")
				+ (g.GetComponent<ParticleSystem> () is { } p ? " emission " + p.emissionRate : "")
				+ (g.GetComponent<Image> () is { } i ? " alpha " + i.alpha : ""))));
		}
	}
}
