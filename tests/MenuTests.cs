/*
 * Drives the Garage scene's main menu: settings read back on start, language changes, panel
 * headers, audio toggles, control type, gear, quality, units, the daily reward panel, links and
 * the ad offer. Tests save values before Load, call Menu methods or set UI values, and check
 * labels, sprites, the save and printed output. The Toggle and Slider stubs call listeners only on
 * a change, so every value set here differs from the one before.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest {

	[Fact]
	public void MenuStartsFromTheSavedSettings () {
		PlayerPrefs.SetInt ("Gear", 1);
		PlayerPrefs.SetString ("Units", "MPH");
		PlayerPrefs.SetString ("ControlType", "Tilt");
		PlayerPrefs.SetInt ("Music", 1);
		PlayerPrefs.SetInt ("Sound", 1);
		PlayerPrefs.SetInt ("CheckPointMode", 1);
		Load ("Garage");
		Assert.Equal (1, Menu.gearChangerSlider.value);
		Assert.Equal ("MPH", Label ("KMHChangerText"));
		Assert.Equal ("controlSprites1", Menu.tiltControl.image.sprite.name);
		// Music saved as 1 turns the toggle on, and an on music toggle means the music is paused.
		Assert.True (Menu.musicToggle.isOn);
		Assert.False (Item ("music").GetComponent<AudioSource> ().isPlaying);
		Assert.True (Menu.soundToggle.isOn);
		// A saved CheckPointMode of 1 is reset to 0 when the menu starts.
		Assert.Equal (0, PlayerPrefs.GetInt ("CheckPointMode"));
		// Compared exactly: the camera starts at its first view and does not ease there.
		Assert.Equal (Menu.firstCamTransform.position, Menu.sceneCamera.transform.position);
		Assert.Equal ("Modern Muscle Car Driving", Label ("panelHeaderText"));
	}

	[Theory]
	[InlineData ("Turkish", "TR", "BAŞLA", "ÖDÜLÜ AL", "Ayarlar")]
	[InlineData ("German", "ALM", "FAHRT", "GEWINNEN", "Einstellungen")]
	[InlineData ("Other", "ENG", "DRIVE", "WIN REWARD", "Settings")]
	public void LanguageRelabelsTheOpenRewardPanelAndSettings (string language, string saved, string drive, string reward, string header) {
		Load ("Garage");
		Menu.Options ();
		// The reward panel is shown by hand so that its button label gets relabelled; the header
		// follows the open settings panel, and Other gives English and ENG.
		Item ("dailyRewardPanel").SetActive (true);
		Item ("languageSystem").GetComponent<languageSystem> ().changeLanguage (language);
		Assert.Equal (saved, PlayerPrefs.GetString ("Language"));
		Assert.Equal (drive, Label ("driveText"));
		Assert.Equal (reward, Label ("winRewardButtonsText6"));
		Assert.Equal (header, Label ("panelHeaderText"));
	}

	[Fact]
	public void SavedLanguageLabelsTheMenuAndClosedPanelsKeepTheirLabels () {
		PlayerPrefs.SetString ("Language", "TR");
		Load ("Garage");
		Assert.Equal ("BAŞLA", Label ("driveText"));
		Item ("languageSystem").GetComponent<languageSystem> ().changeLanguage ("German");
		Assert.Equal ("FAHRT", Label ("driveText"));
		// The closed reward panel's label keeps the Text stub's empty default, and with no panel
		// open the header keeps the title.
		Assert.Equal ("", Label ("winRewardButtonsText0"));
		Assert.Equal ("Modern Muscle Car Driving", Label ("panelHeaderText"));
	}

	[Theory]
	[InlineData ("TR", "Ayarlar", "Geliştiriciler", "Garaj", "Özelleştir", "Kaldırıldı", "Günlük Ödül")]
	[InlineData ("ALM", "Einstellungen", "Entwickler", "Garage", "Anpassen", "Entfernt", "Tägliche Belohnung")]
	[InlineData ("ENG", "Settings", "Developers", "Garage", "Customize", "Removed", "Daily Reward")]
	public void HeadersAndSpoilerLabelFollowTheSavedLanguage (string language, string settings, string developers, string garage, string customize, string removed, string reward) {
		PlayerPrefs.SetString ("Language", language);
		Load ("Garage");
		Menu.Options ();
		Assert.Equal (settings, Label ("panelHeaderText"));
		Menu.Back ();
		Menu.Credits ();
		Assert.Equal (developers, Label ("panelHeaderText"));
		Menu.Back ();
		Menu.DailyRewardHeaderText ("On");
		Assert.Equal (reward, Label ("panelHeaderText"));
		Menu.Garage ();
		// The Garage and Customize headers are read only after a step.
		Engine.Run (Engine.step);
		Assert.Equal (garage, Label ("panelHeaderText"));
		Menu.Customize ();
		Engine.Run (Engine.step);
		Assert.Equal (customize, Label ("panelHeaderText"));
		Assert.Equal (removed, Label ("selectSpoilerButton"));
	}

	[Fact]
	public void SettingsOpenAndEscapeGoesBack () {
		Load ("Garage");
		Menu.Options ();
		Engine.Run (0.1f);
		Assert.False (Shown ("buttons"));
		Assert.True (Shown ("optionsMenu"));
		Assert.True (Shown ("backButton"));
		Assert.Equal ("Settings", Label ("panelHeaderText"));
		// The Escape press is read on the next step, so that step goes back, and its output must
		// show the banner being hidden.
		Engine.PressKey (KeyCode.Escape);
		string printed = Printed (() => Engine.Run (Engine.step));
		Assert.True (Shown ("buttons"));
		Assert.False (Shown ("optionsMenu"));
		Assert.Contains ("banner hidden", printed);
		Assert.Equal ("Modern Muscle Car Driving", Label ("panelHeaderText"));
	}

	[Fact]
	public void CreditsOpenAndBackReturns () {
		Load ("Garage");
		Menu.Credits ();
		Assert.False (Shown ("buttons"));
		Assert.True (Shown ("infoMenu"));
		Assert.True (Shown ("backButton"));
		// Only Back is captured, so Back itself hides the banner, before any step runs.
		string printed = Printed (Menu.Back);
		Engine.Run (Engine.step);
		Assert.True (Shown ("buttons"));
		Assert.False (Shown ("infoMenu"));
		Assert.False (Shown ("backButton"));
		Assert.Contains ("banner hidden", printed);
	}

	[Fact]
	public void MusicAndSoundTogglesPauseAndSave () {
		Load ("Garage");
		AudioSource music = Item ("music").GetComponent<AudioSource> ();
		// On pauses the music and saves 1; off plays it and saves 0. The sound toggle does the
		// same through AudioListener.pause.
		Menu.musicToggle.isOn = true;
		Assert.False (music.isPlaying);
		Assert.Equal (1, PlayerPrefs.GetInt ("Music"));
		Menu.musicToggle.isOn = false;
		Assert.True (music.isPlaying);
		Assert.Equal (0, PlayerPrefs.GetInt ("Music"));
		Menu.soundToggle.isOn = true;
		Assert.True (AudioListener.pause);
		Assert.Equal (1, PlayerPrefs.GetInt ("Sound"));
		Menu.soundToggle.isOn = false;
		Assert.False (AudioListener.pause);
		Assert.Equal (0, PlayerPrefs.GetInt ("Sound"));
	}

	/// <summary>
	/// Each control button has an unlit and a lit sprite (tilt 0 and 1, wheel 2 and 3, buttons 4
	/// and 5), and only the chosen one is lit, so Buttons gives 0, 2 and 5; only Steering Wheel
	/// shows an ad.
	/// </summary>
	[Theory]
	[InlineData ("Steering Wheel", false, true, 0, 3, 4, true)]
	[InlineData ("Buttons", false, false, 0, 2, 5, false)]
	[InlineData ("Tilt", true, false, 1, 2, 4, false)]
	public void ControlTypeSetsSteeringAndLightsItsButton (string controlType, bool accelerometer, bool steeringWheel, int tilt, int wheel, int buttons, bool advert) {
		Load ("Garage");
		string printed = Printed (() => Menu.Control (controlType));
		Assert.Equal (accelerometer, RCC_Settings.Instance.useAccelerometerForSteering);
		Assert.Equal (steeringWheel, RCC_Settings.Instance.useSteeringWheelForSteering);
		Assert.Equal ("controlSprites" + tilt, Menu.tiltControl.image.sprite.name);
		Assert.Equal ("controlSprites" + wheel, Menu.steeringWheelControl.image.sprite.name);
		Assert.Equal ("controlSprites" + buttons, Menu.buttonControl.image.sprite.name);
		Assert.Equal (advert, printed.Contains ("interstitial"));
		Assert.Equal (controlType, PlayerPrefs.GetString ("ControlType"));
	}

	[Fact]
	public void GearSliderSavesTheGearChoice () {
		Load ("Garage");
		// The slider starts at 0 under the fresh save, so setting it to 1 fires with an ad; going
		// back to 0 prints the other message and shows no ad.
		string printed = Printed (() => Menu.gearChangerSlider.value = 1);
		Assert.Contains ("gear olacak", printed);
		Assert.Contains ("interstitial", printed);
		Assert.Equal (1, PlayerPrefs.GetInt ("Gear"));
		printed = Printed (() => Menu.gearChangerSlider.value = 0);
		Assert.Contains ("gear olmayacak", printed);
		Assert.DoesNotContain ("interstitial", printed);
		Assert.Equal (0, PlayerPrefs.GetInt ("Gear"));
	}

	[Fact]
	public void QualityZeroHalvesTheScreenAndOthersRestoreIt () {
		Load ("Garage");
		// Load saves the screen size; level 0 halves it by integer division, so 1920x1080 becomes
		// 960x540, and level 2 brings the saved size back.
		int width = PlayerPrefs.GetInt ("ScreenWidth"), height = PlayerPrefs.GetInt ("ScreenHeight");
		Assert.True (width > 0 && height > 0);
		Menu.setQualityLevel (0);
		Assert.Equal (0, QualitySettings.GetQualityLevel ());
		Assert.Equal (0, PlayerPrefs.GetInt ("QualityLevel"));
		Assert.Equal (width / 2, Screen.width);
		Assert.Equal (height / 2, Screen.height);
		Menu.setQualityLevel (2);
		Assert.Equal (2, PlayerPrefs.GetInt ("QualityLevel"));
		Assert.Equal (width, Screen.width);
		Assert.Equal (height, Screen.height);
	}

	[Fact]
	public void UnitsAlternate () {
		Load ("Garage");
		// With no Units saved, the first change gives MPH and the second gives KMH; the label,
		// RCC_Settings and the save move together.
		Menu.KMHChanger ();
		Assert.Equal ("MPH", Label ("KMHChangerText"));
		Assert.Equal (RCC_Settings.Units.MPH, RCC_Settings.Instance.units);
		Assert.Equal ("MPH", PlayerPrefs.GetString ("Units"));
		Menu.KMHChanger ();
		Assert.Equal ("KMH", Label ("KMHChangerText"));
		Assert.Equal (RCC_Settings.Units.KMH, RCC_Settings.Instance.units);
		Assert.Equal ("KMH", PlayerPrefs.GetString ("Units"));
	}

	[Fact]
	public void DailyRewardHeaderAndEscapeClosesThePanel () {
		Load ("Garage");
		// The panel is opened and the buttons hidden by hand; Escape then closes the panel and
		// shows the buttons and the reward button.
		Item ("dailyRewardPanel").SetActive (true);
		Item ("buttons").SetActive (false);
		Menu.DailyRewardHeaderText ("On");
		Engine.Run (0.1f);
		Assert.Equal ("Daily Reward", Label ("panelHeaderText"));
		Menu.DailyRewardHeaderText ("Off");
		Assert.Equal ("Modern Muscle Car Driving", Label ("panelHeaderText"));
		Engine.PressKey (KeyCode.Escape);
		Engine.Run (Engine.step);
		Assert.False (Shown ("dailyRewardPanel"));
		Assert.True (Shown ("buttons"));
		Assert.True (Shown ("dailyRewardButton"));
	}

	[Fact]
	public void LinksOpenTheirAddresses () {
		Load ("Garage");
		// The OpenURL stub prints "open" and the address, so only the start of each address is
		// checked.
		Assert.Contains ("open https://www.facebook.com/", Printed (Menu.Facebook));
		Assert.Contains ("open https://play.google.com/store/apps/developer", Printed (Menu.MoreGames));
	}

	[Fact]
	public void AdOfferIsInTheSavedLanguageEachTimeItShows () {
		Load ("Garage");
		languageSystem language = Item ("languageSystem").GetComponent<languageSystem> ();
		// The language changes while the panel is closed, so the offer text must be set when the
		// panel shows; Contains checks one phrase, and Back closes the panel each time.
		string[,] offers = { { "Turkish", "İÇİN VİDEO İZLE!" }, { "German", "GELD VERDIENEN" }, { "English", "GET 5,000 MONEY!" } };
		for (int i = 0; i < 3; i++) {
			language.changeLanguage (offers [i, 0]);
			Item ("advertisementPanel").SetActive (true);
			Assert.Contains (offers [i, 1], Label ("advertisementText"));
			Menu.Back ();
			Assert.False (Shown ("advertisementPanel"));
		}
	}
}
