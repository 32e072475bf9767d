/*
 * Checks the game scripts through Example's command lines. xUnit builds a new instance for each
 * test, so this constructor resets the sound setting and GameOver and loads Level afresh every
 * time. Do then steps frames, and the asserts read visibility, clone counts, particle emission,
 * playing clips and image alpha.
 */
using System.Linq;
using FluffyUnderware.Curvy.Controllers;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
	public JobTests ()
	{
		PlayerPrefs.SetInt ("Sound", 0);
		SplineController.GameOver = false;
		Example.Start ();
	}

	static bool Shown (string name) => Example.Find (name).activeSelf;
	/// <summary>
	/// Instantiate gives each copy a (Clone) suffix, so this counts the spawned copies in the
	/// current scene.
	/// </summary>
	static int Clones => Engine.objects.Count (g => g.name.EndsWith ("(Clone)"));
	static float Emission => Example.Find ("Water").GetComponent<ParticleSystem> ().emissionRate;

	/// <summary>
	/// Gives null when the object has no AudioSource or its clip has finished.
	/// </summary>
	static string Playing (string name) => Example.Find (name).GetComponent<AudioSource> () is { isPlaying: true } a ? a.clip.name : null;

	[Fact]
	public void PauseStopsTimeAndResumeStartsIt ()
	{
		Example.Do ("Menu Pause");
		Assert.True (Shown ("PauseMenu") && !Shown ("PauseBtn"));
		Assert.Equal ("click", Playing ("Menu"));
		Assert.Equal (0, Time.timeScale);
		Example.Do ("Menu Resume");
		Assert.True (!Shown ("PauseMenu") && Shown ("PauseBtn"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void RestartReloadsTheLevel ()
	{
		Example.Do ("StartPlatform Skip");
		Example.Do ("Menu Pause");
		Example.Do ("Menu Restart");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Loading.Loading1);
		// Restart rebuilds Level from scratch, so the four clones are those of a fresh scene, not
		// the empty crowd left after Skip.
		Assert.Equal (4, Clones);
	}

	[Fact]
	public void HomeLoadsTheMainMenu ()
	{
		Example.Do ("Menu Home");
		Assert.Equal (0, Application.loadedLevel);
		Assert.Empty (Engine.objects);
		Assert.True (Loading.Loading1);
	}

	[Fact]
	public void SkipClearsTheStartCrowdNotTheStationBeforeTheRoller ()
	{
		Assert.True (Shown ("SkipBtn"));
		Assert.Equal (4, Clones);
		Example.Do ("StartPlatform Skip");
		Assert.False (Shown ("SkipBtn"));
		Assert.Equal (0, Clones);
		Assert.False (Plateform.Over);
	}

	[Fact]
	public void StationSpawnsASecondAfterTheRollerUntilSkip ()
	{
		Example.Do ("StartPlatform Skip");
		Example.Do ("Station OnTriggerEnter Roller");
		// 0.9 runs nine 0.1 s frames, short of the one second before spawning; 0.2 adds two more,
		// for 1.1 s in all.
		Example.Do ("0.9");
		Assert.Equal (0, Clones);
		Example.Do ("0.2");
		Assert.Equal (4, Clones);
		Example.Do ("StartPlatform Skip");
		Assert.Equal (0, Clones);
		Assert.True (Plateform.Over);
	}

	[Fact]
	public void RollerSplashesForOneAndAHalfSeconds ()
	{
		Example.Do ("Water OnTriggerEnter Roller");
		Assert.Equal ("splash", Playing ("Water"));
		Assert.Equal (500, Emission);
		// Fourteen frames keep emission at 500; two more reach 1.6 s, past the one and a half
		// seconds.
		Example.Do ("1.4");
		Assert.Equal (500, Emission);
		Example.Do ("0.2");
		Assert.Equal (0, Emission);
	}

	[Fact]
	public void SpeedingFadesInTheFillOut ()
	{
		var image = Example.Find ("FillOut").GetComponent<Image> ();
		Example.Do ("1");
		Assert.Equal (0, image.alpha);
		Example.Do ("speeding");
		Example.Do ("1");
		Assert.True (image.alpha > 0);
	}

	[Fact]
	public void SoundSettingPlaysTheAmbience ()
	{
		Example.Do ("sound 1");
		Example.Do ("12");
		Assert.Equal ("ambience", Playing ("Ambience"));
		Example.Do ("sound 0");
		Assert.Null (Playing ("Ambience"));
	}

	[Fact]
	public void OtherCollidersStartNothing ()
	{
		Example.Do ("Water OnTriggerEnter Human");
		Assert.Equal (0, Emission);
		Example.Do ("Station OnTriggerEnter Human");
		Example.Do ("2");
		Assert.Equal (4, Clones);
	}
}
