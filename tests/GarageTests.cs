/*
 * Walks the garage and customise menus: opening them, the camera reaching each view, what each
 * view shows or hides, and saving and reloading a car's wheel smoke colour. Camera checks run
 * Engine.Run (2) first and use AssertNear, while button positions are compared exactly.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : GameTest {

	static RCC_CarControllerV3 Car (string name) {
		return Item (name).GetComponent<RCC_CarControllerV3> ();
	}

	static void AssertNear (Vector3 expected, Vector3 actual) {
		// Allows a distance of 0.01; a failure shows both vectors, to two decimals.
		Assert.True (Vector3.Distance (expected, actual) < 0.01f, expected + " != " + actual);
	}

	[Fact]
	public void GarageShowsTheSavedCarAndBackShowsOnlyIt () {
		PlayerPrefs.SetInt ("SelectedCar", 1);
		Load ("Garage");
		// The warning is shown first, so Back can be seen to hide it.
		Item ("insufficientMoneyText").SetActive (true);
		Menu.Garage ();
		Engine.Run (2);
		Assert.True (Shown ("garageMenu"));
		Assert.True (Shown ("backButton"));
		Assert.False (Shown ("buttons"));
		Assert.Equal (1, Item ("menu").GetComponent<CarSelectSystem> ().currentCar);
		Assert.Equal ("Garage", Label ("panelHeaderText"));
		AssertNear (Menu.garageCameraTransform.position, Menu.sceneCamera.transform.position);
		Menu.Back ();
		Engine.Run (2);
		Assert.False (Shown ("garageMenu"));
		Assert.True (Shown ("buttons"));
		Assert.False (Shown ("insufficientMoneyText"));
		// SelectedCar 1 is the second car, so car2 stays and car1 is hidden.
		Assert.False (Shown ("car1"));
		Assert.True (Shown ("car2"));
		AssertNear (Menu.firstCamTransform.position, Menu.sceneCamera.transform.position);
	}

	[Fact]
	public void CustomizeSpoilerAndSmokeThenSaveAndBack () {
		Load ("Garage");
		Menu.Garage ();
		Menu.Customize ();
		Engine.Run (2);
		Assert.Equal ("Customize", Label ("panelHeaderText"));
		AssertNear (Menu.customizeCamTransform.position, Menu.sceneCamera.transform.position);
		Assert.True (Shown ("selectSpoilerButton") && Shown ("arrowButtons") && Shown ("colors"));
		Assert.Equal (Menu.wheelSmokeButtonTransform.position, Menu.wheelSmokeButton.transform.position);
		Assert.Equal ("Removed", Label ("selectSpoilerButton"));
		// The fresh save has no spoiler chosen, so the button reads Removed, in red at alpha 0.4.
		Assert.Equal (new Color (1, 0, 0, 0.4f), Item ("selectSpoilerButton").GetComponent<Image> ().color);

		Assert.Contains ("interstitial", Printed (Menu.SelectSpoiler));
		Assert.Equal (1, PlayerPrefs.GetInt ("idSpoiler"));
		Assert.Equal ("Selected", Label ("selectSpoilerButton"));

		// car1 is the fresh save's car; blue is set on it before the smoke view opens.
		Car ("car1").wheelSmokeColor = new Color (0, 0, 1, 1);
		Menu.ShowSmokeColor ();
		Engine.Run (2);
		Assert.True (Car ("car1").enabled);
		Assert.True (Car ("car1").smokeParticleOn && Car ("car1").exhaustFlameOn);
		AssertNear (Menu.wheelSmokeTransform.position, Menu.sceneCamera.transform.position);
		Menu.SaveCustomize ();
		Assert.False (Car ("car1").smokeParticleOn || Car ("car1").exhaustFlameOn);
		Assert.False (Shown ("saveButton"));
		// The car is still enabled 2.9 s after saving, but is off by 3.1 s.
		Engine.Run (2.9f);
		Assert.True (Car ("car1").enabled);
		Engine.Run (0.2f);
		Assert.False (Car ("car1").enabled);
		Car ("car1").wheelSmokeColor = new Color (1, 1, 1, 1);
		// Overwriting the colour with white and reopening the view brings back the blue that was
		// saved.
		Menu.ShowSmokeColor ();
		Assert.Equal (new Color (0, 0, 1, 1), Car ("car1").wheelSmokeColor);

		// Back from the smoke view turns the previews off and shows the customise buttons without
		// the save button; a second Back returns to the garage view.
		Menu.Back ();
		Assert.False (Car ("car1").smokeParticleOn || Car ("car1").exhaustFlameOn);
		Assert.True (Shown ("wheelSmokeButton") && Shown ("selectSpoilerButton"));
		Assert.False (Shown ("saveButton"));
		Menu.Back ();
		Engine.Run (2);
		Assert.False (Shown ("customizeMenu"));
		Assert.Equal ("Garage", Label ("panelHeaderText"));
		AssertNear (Menu.garageCameraTransform.position, Menu.sceneCamera.transform.position);
	}

	[Fact]
	public void CustomizeHidesSpoilerPartsOfACarWithoutOne () {
		PlayerPrefs.SetInt ("SelectedCar", 1);
		PlayerPrefs.SetInt ("idSpoiler", 1);
		Load ("Garage");
		Menu.Garage ();
		Menu.Customize ();
		// With SelectedCar 1 and a spoiler saved, every spoiler control, palette included, is
		// hidden, and the smoke button takes the spoiler button's place.
		Assert.False (Shown ("selectSpoilerButton") || Shown ("arrowButtons") || Shown ("colors") || Shown ("palette"));
		Assert.Equal (Menu.selectSpoilerButtonTransform.position, Menu.wheelSmokeButton.transform.position);
		Assert.Equal ("Selected", Label ("selectSpoilerButton"));
		Menu.ShowSmokeColor ();
		Menu.Back ();
		Assert.False (Shown ("selectSpoilerButton") || Shown ("arrowButtons") || Shown ("colors") || Shown ("palette"));
	}
}
