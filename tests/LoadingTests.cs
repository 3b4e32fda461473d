/*
 * Checks the Loading scene: its label and saved code follow the saved language, or else the system
 * language set through the UI culture; its music follows the saved Music flag; it moves on to
 * Garage; and it sets up push notifications.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class LoadingTests : GameTest {

	[Theory]
	[InlineData ("tr-TR", "Yükleniyor...", "TR")]
	[InlineData ("de-DE", "Laden...", "ALM")]
	[InlineData ("fr-FR", "Loading...", "ENG")]
	public void LoadingPicksTheSystemLanguageThenLoadsTheGarage (string culture, string loading, string saved) {
		// fr-FR is none of the stub's languages, so English and ENG result.
		CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo (culture);
		Load ("Loading");
		Assert.Equal (loading, Label ("loadingText"));
		Assert.Equal (saved, PlayerPrefs.GetString ("Language"));
		Assert.True (Item ("music").GetComponent<AudioSource> ().isPlaying);
		Assert.Equal ("Loading", Application.loadedLevelName);
		Engine.Run (0.2f);
		Assert.Equal ("Garage", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingUsesTheSavedLanguageAndPausesTheMusic () {
		CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo ("tr-TR");
		PlayerPrefs.SetString ("Language", "ALM");
		PlayerPrefs.SetInt ("Music", 1);
		Load ("Loading");
		Assert.Equal ("Laden...", Label ("loadingText"));
		Assert.Equal ("ALM", PlayerPrefs.GetString ("Language"));
		Assert.False (Item ("music").GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void PushNotificationsAreSetUpOnStart () {
		// OneSignal's fields are static and DeleteAll leaves them, so the handler is emptied
		// first.
		OneSignal.notificationOpened = null;
		Load ("Loading");
		Assert.Equal ("YOUR_ONESIGNAL_APP_ID", OneSignal.appId);
		Assert.NotNull (OneSignal.notificationOpened);
	}
}
