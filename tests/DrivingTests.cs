/*
 * Checks the menu's driving flow and the driving scenes, then reads which scene is loaded, what
 * the save holds and what is shown. Each test begins with the empty save GameTest gives it and
 * sets any saved values before Load, so the scene's scripts read them on their first step. Menu
 * calls and Engine.Run steps come in the order shown, because several checks hold only after a
 * step has run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class DrivingTests : GameTest {

	[Theory]
	[InlineData ("City", false, "City")]
	[InlineData ("City", true, "City With Traffic")]
	[InlineData ("City2", false, "City2")]
	[InlineData ("City2", true, "City2 With Traffic")]
	public void ModeAndMapLoadTheirScene (string map, bool traffic, string scene) {
		Load ("Garage");
		// Drive hides the main buttons and opens the mode menu; with traffic, the map's scene name
		// gets " With Traffic", so City2 loads City2 With Traffic.
		Menu.Drive ();
		Assert.False (Shown ("buttons"));
		Assert.True (Shown ("gameModeMenu"));
		if (traffic)
			Menu.TrafficMode ();
		else
			Menu.FreeMode ();
		Menu.OpenScene (map);
		Assert.Equal (scene, Application.loadedLevelName);
	}

	[Fact]
	public void BackFromTheMapMenuClearsTheModeAndFromTheModeMenuShowsTheButtons () {
		Load ("Garage");
		Menu.Drive ();
		Menu.TrafficMode ();
		Menu.CheckpointMode ();
		Assert.Equal (1, PlayerPrefs.GetInt ("CheckPointMode"));
		// The map menu is switched in by hand, so the first Back starts from it.
		Item ("gameModeMenu").SetActive (false);
		Item ("mapSelectMenu").SetActive (true);
		// The first Back returns to the mode menu and sets CheckPointMode back to 0; after the
		// second Back, City loads as plain City even though TrafficMode was picked.
		Menu.Back ();
		Assert.True (Shown ("gameModeMenu"));
		Assert.False (Shown ("mapSelectMenu"));
		Assert.Equal (0, PlayerPrefs.GetInt ("CheckPointMode"));
		Menu.Back ();
		Assert.False (Shown ("gameModeMenu"));
		Assert.True (Shown ("buttons"));
		Menu.OpenScene ("City");
		Assert.Equal ("City", Application.loadedLevelName);
	}

	[Fact]
	public void DriftModeShowsAnAdAndLoadsTheArena () {
		Load ("Garage");
		Assert.Contains ("interstitial", Printed (Menu.DriftMode));
		Assert.Equal ("DriftArena", Application.loadedLevelName);
	}

	[Fact]
	public void PauseMenuFollowsTheLanguageWithScoresInTheArena () {
		// ALM is saved before the arena loads, so the pause menu starts in German; each Set call
		// relabels the menu and saves its own code.
		PlayerPrefs.SetString ("Language", "ALM");
		Load ("DriftArena");
		languageSystemForPause pause = Item ("pauseMenu").GetComponent<languageSystemForPause> ();
		Assert.Equal ("SPIEL PAUSIERT", Label ("gamePausedText"));
		Assert.Equal ("Ergebnis :", Label ("scoreText"));
		pause.SetTurkish ();
		Assert.Equal ("OYUN DURDU", Label ("gamePausedText"));
		Assert.Equal ("Kazanılan Para :", Label ("moneyEarnedText"));
		Assert.Equal ("TR", PlayerPrefs.GetString ("Language"));
		pause.SetEnglish ();
		Assert.Equal ("Resume", Label ("resumeTest"));
		Assert.Equal ("High Score :", Label ("highScoreText"));
		Assert.Equal ("ENG", PlayerPrefs.GetString ("Language"));
	}

	[Fact]
	public void PauseMenuLeavesScoresAloneOutsideTheArena () {
		Load ("City");
		Item ("pauseMenu").GetComponent<languageSystemForPause> ().SetGerman ();
		Assert.Equal ("Laden...", Label ("loadingText"));
		// Outside DriftArena the score label keeps the Text stub's empty default, while the
		// loading label changes.
		Assert.Equal ("", Label ("scoreText"));
	}

	[Fact]
	public void CheckpointModeInCityTurnsCheckpointsOnAndHidesTakenBonuses () {
		PlayerPrefs.SetInt ("moneyBonus2", 1);
		Load ("Garage");
		Menu.CheckpointMode ();
		Menu.OpenScene ("City");
		// OpenScene runs no step, so one is run here before the checkpoint script is read.
		Engine.Run (Engine.step);
		Assert.True (Item ("Player").GetComponent<checkpointSystem> ().enabled);
		Assert.True (Shown ("moneyBonus1") && Shown ("moneyBonus3"));
		Assert.False (Shown ("moneyBonus2"));
	}

	[Fact]
	public void ModeDetectorTurnsCheckpointsOffInFreeModeAndLeavesOtherMaps () {
		// Loads without a step, so the checkpoint script can be switched on before City's first
		// step; the fresh save has CheckPointMode 0, and that step must turn the script off.
		SceneManager.LoadScene ("City");
		Item ("Player").GetComponent<checkpointSystem> ().enabled = true;
		Engine.Run (Engine.step);
		Assert.False (Item ("Player").GetComponent<checkpointSystem> ().enabled);
		PlayerPrefs.SetInt ("CheckPointMode", 1);
		PlayerPrefs.SetInt ("moneyBonus1", 1);
		// In City2, checkpoint mode and a taken bonus change nothing.
		Load ("City2");
		Assert.False (Item ("Player").GetComponent<checkpointSystem> ().enabled);
		Assert.True (Shown ("moneyBonus1"));
	}

	[Fact]
	public void PackagesShowTheirColourUnlessCollected () {
		PlayerPrefs.SetInt ("bluePackage", 1);
		Load ("City");
		foreach (string color in new string[] { "green", "blue", "red" })
			Assert.Equal (color + "PackageMat", Item (color + "Package").GetComponent<Renderer> ().material.name);
		Assert.True (Shown ("greenPackage") && Shown ("redPackage"));
		// A package saved as 1 is hidden and marked collected; every package keeps its colour's
		// material.
		Assert.False (Shown ("bluePackage"));
		Assert.True (Item ("bluePackage").GetComponent<PackageType> ().isCollected);
		Assert.False (Item ("greenPackage").GetComponent<PackageType> ().isCollected);
	}

	[Fact]
	public void NearTargetsTurnToTheCameraAndFarOnesDoNot () {
		Load ("City");
		Engine.Run (0.3f);
		// After 0.3 s the near target's forward must lie within 0.001 of the unit vector to the
		// camera; the far target's forward is still exactly (0, 0, 1), so it has not turned at
		// all.
		Vector3 toCamera = Item ("cameraObject").transform.position - Item ("nearTarget").transform.position;
		Assert.True (Vector3.Distance (toCamera * (1 / toCamera.magnitude), Item ("nearTarget").transform.forward) < 0.001f);
		Assert.Equal (new Vector3 (0, 0, 1), Item ("farTarget").transform.forward);
	}

	[Fact]
	public void NearTargetsHideInCheckpointMode () {
		PlayerPrefs.SetInt ("CheckPointMode", 1);
		Load ("City");
		Assert.False (Shown ("nearTarget"));
		Assert.True (Shown ("farTarget"));
	}

	[Fact]
	public void ResetCarSetsThePlayerUpright () {
		Load ("DriftArena");
		Transform player = Item ("Player").transform;
		// 0.7071068 is the sine and cosine of 45 degrees, giving a 90 degree turn about y;
		// 0.3826834 and 0.9238795 are those of 22.5 degrees, giving a 45 degree roll about z, so
		// the car faces +x and leans.
		player.rotation = new Quaternion (0, 0.7071068f, 0, 0.7071068f) * new Quaternion (0, 0, 0.3826834f, 0.9238795f);
		Item ("resetCarButton").GetComponent<ManualResetCar> ().resetCarButton ();
		// After the reset, up is +y again and the heading stays +x.
		Assert.True (Vector3.Distance (new Vector3 (0, 1, 0), player.rotation * new Vector3 (0, 1, 0)) < 0.001f);
		Assert.True (Vector3.Distance (new Vector3 (1, 0, 0), player.forward) < 0.001f);
	}
}
