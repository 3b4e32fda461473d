/*
 * Runs the main menu scene. The flags garageOn, menuOn and customizeOn pick the active view, and
 * each frame Update eases the scene camera toward that view's transform and sets the header text
 * for the language saved in PlayerPrefs. Button handlers show and hide panels, save the player's
 * choices (music, sound, control type, gear, units, quality, spoiler) to PlayerPrefs, and copy
 * some of them into RCC_Settings. Awake loads the saved choices back into the UI, and Start resets
 * the mode flags, caches the CarSelectSystem and finds the music source by tag. Back is shared by
 * the Escape key and the back button: it first leaves the garage or customize view, then closes
 * whichever overlay panel is open.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//controlType "Steering Wheel" "Buttons" "Tilt"

public class MenuScript : MonoBehaviour {
	
	//Cameras//
	CarSelectSystem carSelectSystem;
	public GameObject sceneCamera;
	public Transform garageCameraTransform;
	public Transform firstCamTransform;
	public Transform customizeCamTransform;
	public Transform wheelSmokeTransform;
	public Animator cameraAnimator;
	///////////
	
	//Bools//
	public bool garageOn;
	/// <summary>
	/// Update only acts on a view when its own flag is true and the other two are false. With none
	/// set, or two set at once, no branch moves the camera or sets that view's header.
	/// </summary>
	public bool menuOn;
	public bool customizeOn;
	/// <summary>
	/// Read only in the customize view. It switches the camera target to wheelSmokeTransform, and
	/// it tells Back whether to undo the smoke preview or leave customize.
	/// </summary>
	public bool smokeOn;
	////////
	
	Vector3 vel = Vector3.zero;
	
	[Header("UI Elements")]
	public GameObject garageMenu;
	public GameObject buttons;
	public GameObject colors;
	public GameObject optionsMenu;
	public GameObject infoMenu;
	public GameObject gameModeMenu;
	public GameObject mapSelectMenu;
	public GameObject backButton;
	public Button selectButton;
	public Button customizeButton;
	public Text panelHeaderText;
	public Text KMHChangerText;
	public GameObject arrowButtons;
	public GameObject customizeMenu;
	public GameObject selectSpoilerButton;
	public GameObject wheelSmokeButton;
	public GameObject saveButton;
	public Transform wheelSmokeButtonTransform;
	public Transform selectSpoilerButtonTransform;
	public GameObject palette;
	bool isFreeMode;
	bool isCheckpointMode;
	/// <summary>
	/// OpenScene reads this to choose the traffic version of a city scene. Start clears it, and so
	/// does Back when it leaves the map select menu.
	/// </summary>
	bool isTrafficMode;
	public GameObject dailyRewardPanel;
	public GameObject dailyRewardButton;
	public GameObject insufficientMoneyText;
	public GameObject advertisementPanel;
	public Toggle musicToggle;
	public Toggle soundToggle;
	public AudioSource music;
	public Button tiltControl;
	public Button steeringWheelControl;
	public Button buttonControl;
	/// <summary>
	/// Control uses these slots in pairs of inactive and active sprites: 0/1 for tilt, 2/3 for
	/// steering wheel and 4/5 for buttons. The array needs at least six entries.
	/// </summary>
	public Sprite[] controlSprites;
	public Slider gearChangerSlider;
	/// <summary>
	/// Used only inside KMHChanger, where 0 means KMH and 1 means MPH.
	/// </summary>
	int unitsIndex;
	
	/// <summary>
	/// Each access reads RCC_Settings.Instance again, so writes through this property go straight
	/// to that shared settings object.
	/// </summary>
	RCC_Settings RCCSettings { get { return RCC_Settings.Instance; } }

	/// <summary>
	/// The screen size is stored only on first launch, so setQualityLevel can later halve it or
	/// restore it from that baseline. The gear, units and control choices are applied before any
	/// Start runs.
	/// </summary>
	void Awake () {
		
		if(!PlayerPrefs.HasKey("ScreenWidth"))
		{
			PlayerPrefs.SetInt("ScreenWidth", Screen.width);
			PlayerPrefs.SetInt("ScreenHeight", Screen.height);
		}

		// A missing key reads as 0. Any nonzero saved value puts the slider at 1.
		if(PlayerPrefs.GetInt("Gear") == 0)
		{
			gearChangerSlider.value = 0;
		}
		else
		{
			gearChangerSlider.value = 1;
		}

		if (PlayerPrefs.GetString("Units") == "MPH") {

			KMHChangerText.text = "MPH";

		}
		else
		{

			KMHChangerText.text = "KMH";

		}

		// Sets RCCSettings and the control button sprites from the saved choice. A missing or
		// unrecognized value matches no branch, but it is still written back. A saved "Steering
		// Wheel" also calls ReklamScript.InsterstitialGoster here.
		Control(PlayerPrefs.GetString("ControlType"));


	}

	void Start () {

		
		isTrafficMode = false;
		isCheckpointMode = false;
		isFreeMode = false;
		SetInitialReferences ();
		// Snaps the camera to the main menu spot so Update's smoothing starts from there and
		// doesn't sweep in from the scene's default position.
		sceneCamera.transform.position = firstCamTransform.position;
		// Garage, Customize and Back all index into this component's cars, so it must sit on the
		// same GameObject.
		carSelectSystem = GetComponent<CarSelectSystem>();
		// Each menu load resets the checkpoint flag to 0. Only CheckpointMode sets it back to 1.
		PlayerPrefs.SetInt("CheckPointMode", 0);
		music = GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>();

		// The toggles show the saved state. A stored 0 means off, which is the value Music and
		// Sound write when the toggle is off.
		if(PlayerPrefs.GetInt("Music") == 0)
		{
			musicToggle.isOn = false;
		}
		else
		{
			musicToggle.isOn = true;
		}

		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			soundToggle.isOn = false;
		}
		else
		{
			soundToggle.isOn = true;
		}

	}

	void SetInitialReferences () {

		optionsMenu.SetActive (false);
		infoMenu.SetActive (false);
		garageMenu.SetActive (false);
		backButton.SetActive (false);

	}

	void Update () {

		// Hides the back button whenever the main buttons are showing and neither options nor
		// credits is open.
		if (buttons.activeInHierarchy && !optionsMenu.activeInHierarchy && !infoMenu.activeInHierarchy)
			backButton.SetActive (false);
		

		if (garageOn && !menuOn && !customizeOn) {
			
			if (PlayerPrefs.GetString("Language") == "TR") {
				panelHeaderText.text = "Garaj";
			} else if (PlayerPrefs.GetString("Language") == "ALM") {
				panelHeaderText.text = "Garage";
			} else {
				panelHeaderText.text = "Garage";
			}

			// Nothing else in this class enables the animator again, so after the garage view
			// opens, the camera moves only by the smoothing below.
			cameraAnimator.enabled = false;
			// SmoothDamp shares vel across all three views, with a 0.3 s smoothing time. The Slerp
			// rate, deltaTime times 2, closes about 3% of the remaining angle per frame at 60 fps.
			sceneCamera.transform.position = Vector3.SmoothDamp (sceneCamera.transform.position, garageCameraTransform.position, ref vel, 0.3f);
			sceneCamera.transform.rotation = Quaternion.Slerp (sceneCamera.transform.rotation, garageCameraTransform.rotation, Time.deltaTime * 2f);

		}

		if (menuOn && !garageOn && !customizeOn) {

			// Skips the title while an overlay is open, so the headers set by Options, Credits and
			// DailyRewardHeaderText aren't overwritten every frame.
			if(!optionsMenu.activeInHierarchy && !infoMenu.activeInHierarchy && !dailyRewardPanel.activeInHierarchy)
			{
				if (PlayerPrefs.GetString("Language") == "TR") {
					panelHeaderText.text = "Modern Muscle Car Driving";
				} else if (PlayerPrefs.GetString("Language") == "ALM") {
					panelHeaderText.text = "Modern Muscle Car Driving";
				} else {
					panelHeaderText.text = "Modern Muscle Car Driving";
				}
			}

			sceneCamera.transform.position = Vector3.SmoothDamp (sceneCamera.transform.position, firstCamTransform.position, ref vel, 0.3f);
			sceneCamera.transform.rotation = Quaternion.Slerp (sceneCamera.transform.rotation, firstCamTransform.rotation, Time.deltaTime * 2f);

		}

		if (customizeOn && !menuOn && !garageOn) {

			if (PlayerPrefs.GetString("Language") == "TR") {
				panelHeaderText.text = "Özelleştir";
			} else if (PlayerPrefs.GetString("Language") == "ALM") {
				panelHeaderText.text = "Anpassen";
			} else {
				panelHeaderText.text = "Customize";
			}

			if (!smokeOn) {

				sceneCamera.transform.position = Vector3.SmoothDamp (sceneCamera.transform.position, customizeCamTransform.position, ref vel, 0.3f);
				// The customize view turns faster than the other two views (rate 3 instead of 2).
				sceneCamera.transform.rotation = Quaternion.Slerp (sceneCamera.transform.rotation, customizeCamTransform.rotation, Time.deltaTime * 3f);

			} else {

				sceneCamera.transform.position = Vector3.SmoothDamp (sceneCamera.transform.position, wheelSmokeTransform.position, ref vel, 0.3f);
				sceneCamera.transform.rotation = Quaternion.Slerp (sceneCamera.transform.rotation, wheelSmokeTransform.rotation, Time.deltaTime * 3f);

			}

		}
		
		// Back doesn't know about the daily reward panel, so Escape closes that panel here and
		// restores the buttons and header.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			Back();

			if(dailyRewardPanel.activeInHierarchy)
			{
				dailyRewardPanel.SetActive(false);
				buttons.SetActive(true);
				dailyRewardButton.SetActive(true);
				DailyRewardHeaderText("Off");

			}
		}

	}
	public void Facebook()
	{
		Application.OpenURL("https://www.facebook.com/example-car-games-page");
	}

	/// <summary>
	/// "On" shows the daily reward title. Any other string restores the main menu title.
	/// </summary>
	public void DailyRewardHeaderText(string text) {

		if (text == "On") {

			if (PlayerPrefs.GetString("Language") == "TR") {

				panelHeaderText.text = "Günlük Ödül";

			} else if (PlayerPrefs.GetString("Language") == "ALM") {

				panelHeaderText.text = "Tägliche Belohnung";

			} else {

				panelHeaderText.text = "Daily Reward";

			}

		} else {

			if (PlayerPrefs.GetString("Language") == "TR") {
				panelHeaderText.text = "Modern Muscle Car Driving";
			} else if (PlayerPrefs.GetString("Language") == "ALM") {
				panelHeaderText.text = "Modern Muscle Car Driving";
			} else {
				panelHeaderText.text = "Modern Muscle Car Driving";
			}
			
		}

	}
	
	/// <summary>
	/// Swaps the main buttons for the game mode menu, which Back closes again.
	/// </summary>
	public void Drive () {

		buttons.SetActive(false);
		gameModeMenu.SetActive(true);

	}

	public void FreeMode()
	{
		 isFreeMode = true;
	}

	public void TrafficMode()
	{
		 isTrafficMode = true;
	}

	/// <summary>
	/// Saves the checkpoint choice in PlayerPrefs. Start, and Back from map select, reset it to 0.
	/// </summary>
	public void CheckpointMode()
	{
		PlayerPrefs.SetInt("CheckPointMode", 1);
		isCheckpointMode = true;

	}

	/// <summary>
	/// Calls ReklamScript.InsterstitialGoster, then loads DriftArena at once, without going through
	/// the map select menu.
	/// </summary>
	public void DriftMode()
	{

		ReklamScript.InsterstitialGoster();

		SceneManager.LoadScene("DriftArena");


	}
	
	/// <summary>
	/// Loads the saved car index into carSelectSystem before the garage shows. Clearing menuOn lets
	/// Update's garage branch run.
	/// </summary>
	public void Garage () {
		
		garageOn = true;
		menuOn = false;
		garageMenu.SetActive(true);
		buttons.SetActive(false);
		backButton.SetActive(true);
		carSelectSystem.currentCar = PlayerPrefs.GetInt("SelectedCar");

	}
	
	/// <summary>
	/// Opening options hides the main buttons. Update keeps this header because it skips the menu
	/// title while optionsMenu is active.
	/// </summary>
	public void Options () {

		buttons.SetActive(false);
		optionsMenu.SetActive(true);
		backButton.SetActive(true);

		if (PlayerPrefs.GetString("Language") == "TR") {
			panelHeaderText.text = "Ayarlar";
		} else if (PlayerPrefs.GetString("Language") == "ALM") {
			panelHeaderText.text = "Einstellungen";
		} else {
			panelHeaderText.text = "Settings";
		}

	}

	/// <summary>
	/// The saved value follows the toggle: isOn pauses the music and stores 1, otherwise the music
	/// plays and 0 is stored.
	/// </summary>
	public void Music () {

		if (musicToggle.isOn) {

			music.Pause();
			PlayerPrefs.SetInt("Music", 1);
		}

		else {

			music.Play();
			PlayerPrefs.SetInt("Music", 0);

		}

	}
	
	/// <summary>
	/// AudioListener.pause pauses all audio in the scene, not just one source. The saved value
	/// follows the toggle the same way as Music.
	/// </summary>
	public void Sound () {
		
		if (soundToggle.isOn) {
			
			AudioListener.pause = true;
			PlayerPrefs.SetInt("Sound", 1);
		}

		else {
			
			AudioListener.pause = false;
			PlayerPrefs.SetInt("Sound", 0);
			
		}

	}

	/// <summary>
	/// Only the three exact strings are recognized. Each branch sets both RCC steering flags and
	/// all three button sprites, marking one active. Any string, recognized or not, is saved as
	/// ControlType.
	/// </summary>
	public void Control (string controlType) {

		if (controlType == "Steering Wheel") {

			RCCSettings.useAccelerometerForSteering = false;
			RCCSettings.useSteeringWheelForSteering = true;
			steeringWheelControl.image.sprite = controlSprites[3];
			tiltControl.image.sprite = controlSprites[0];
			buttonControl.image.sprite = controlSprites[4];
			ReklamScript.InsterstitialGoster();

		}

		if (controlType == "Buttons") {

			RCCSettings.useAccelerometerForSteering = false;
			RCCSettings.useSteeringWheelForSteering = false;
			buttonControl.image.sprite = controlSprites[5];
			steeringWheelControl.image.sprite = controlSprites[2];
			tiltControl.image.sprite = controlSprites[0];

		}

		if (controlType == "Tilt") {

			RCCSettings.useAccelerometerForSteering = true;
			RCCSettings.useSteeringWheelForSteering = false;
			tiltControl.image.sprite = controlSprites[1];
			steeringWheelControl.image.sprite = controlSprites[2];
			buttonControl.image.sprite = controlSprites[4];

		}
		
		PlayerPrefs.SetString("ControlType", controlType);

	}

	/// <summary>
	/// A slider value of 0 saves Gear as 0. Any other value saves 1 and also calls
	/// ReklamScript.InsterstitialGoster.
	/// </summary>
	public void GearChanger () {

		if (gearChangerSlider.value == 0) {

			print("gear olmayacak");
			PlayerPrefs.SetInt("Gear",0);

		}
		
		else {

			print("gear olacak");
			PlayerPrefs.SetInt("Gear", 1);
			ReklamScript.InsterstitialGoster();
		}


	}

	/// <summary>
	/// Level 0 runs full screen at half the first-launch size, using integer division: 1920x1081
	/// becomes 960x540. Every other level restores the stored full size.
	/// </summary>
	public void setQualityLevel (int whichLevel) {
		
		QualitySettings.SetQualityLevel (whichLevel);
		PlayerPrefs.SetInt ("QualityLevel", whichLevel);

		if (whichLevel == 0) {
			//Halfres

			Screen.SetResolution (PlayerPrefs.GetInt ("ScreenWidth") / 2, PlayerPrefs.GetInt ("ScreenHeight") / 2, true);

		} else {

			Screen.SetResolution (PlayerPrefs.GetInt ("ScreenWidth"), PlayerPrefs.GetInt ("ScreenHeight"), true);

		}

	}

	/// <summary>
	/// Flips the unit. The saved "MPH" maps to 1 and anything else, including nothing saved, maps
	/// to 0; then 1 minus the index toggles it. For example, KMH gives 0, then 1, so MPH is applied
	/// and saved.
	/// </summary>
	public void KMHChanger() {

		if (PlayerPrefs.GetString ("Units") == "MPH") {

			unitsIndex = 1;

		}

		else {

			unitsIndex = 0;

		}

		unitsIndex = 1 - unitsIndex;

		if (unitsIndex == 1) {

			KMHChangerText.text = "MPH";
			RCCSettings.units = RCC_Settings.Units.MPH;
			PlayerPrefs.SetString("Units" , "MPH");
			
		}

		else {

			KMHChangerText.text = "KMH";
			RCCSettings.units = RCC_Settings.Units.KMH;
			PlayerPrefs.SetString("Units","KMH");
		}

	}

	public void MoreGames () {
		
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleStudio");
		
	}
	
	/// <summary>
	/// Works like Options, but for the credits panel, which Back closes first in its overlay chain.
	/// </summary>
	public void Credits () {

		buttons.SetActive(false);
		infoMenu.SetActive(true);
		backButton.SetActive(true);

		if (PlayerPrefs.GetString("Language") == "TR") {
			panelHeaderText.text = "Geliştiriciler";
		} else if (PlayerPrefs.GetString("Language") == "ALM") {
			panelHeaderText.text = "Entwickler";
		} else {
			panelHeaderText.text = "Developers";
		}


	}
	
	/// <summary>
	/// Cars whose hasSpoiler.Spoiler is false hide the spoiler button, arrows and colors, and the
	/// smoke button moves into the spoiler button's slot. Otherwise everything returns to its usual
	/// place. The palette is only ever hidden here. The button label follows idSpoiler: 0 gives
	/// "Removed", anything else "Selected".
	/// </summary>
	public void Customize () {
		
		customizeOn = true;
		menuOn = false;
		garageOn = false;
		backButton.SetActive(true);

		if(!carSelectSystem.cars[carSelectSystem.currentCar].GetComponent<hasSpoiler>().Spoiler)    //Spoilersiz arabalarda kullanildi.
		{
			selectSpoilerButton.SetActive(false);
			arrowButtons.SetActive(false);
			colors.SetActive(false);
			wheelSmokeButton.transform.position = selectSpoilerButtonTransform.position;
		}
		else
		{
			selectSpoilerButton.SetActive(true);
			arrowButtons.SetActive(true);
			colors.SetActive(true);
			wheelSmokeButton.transform.position = wheelSmokeButtonTransform.position;
		}

		if(!carSelectSystem.cars[carSelectSystem.currentCar].GetComponent<hasSpoiler>().Spoiler)
		{
			palette.SetActive(false);
		}

		//Spoiler on-off butonlari
		if(PlayerPrefs.GetInt ("idSpoiler") == 0)
		{
			
			selectedSpoiler(1,1);
		}
		else
		{
			selectedSpoiler(1,0);

		}
	}

	/// <summary>
	/// Saves the currentSpoiler of the first BuildCarSystem under the current car as idSpoiler. It
	/// then refreshes the label the same way Customize does and calls
	/// ReklamScript.InsterstitialGoster.
	/// </summary>
	public void SelectSpoiler()
	{
		PlayerPrefs.SetInt ("idSpoiler", carSelectSystem.cars [carSelectSystem.currentCar].GetComponentInChildren<BuildCarSystem>().currentSpoiler);

		//Spoiler on-off butonlari
		if(PlayerPrefs.GetInt ("idSpoiler") == 0)
		{
			selectedSpoiler(1,1);
		}
		else
		{
			selectedSpoiler(1,0);
		}

		ReklamScript.InsterstitialGoster();
	}

	/// <summary>
	/// color becomes the red channel of the button tint at 0.4 alpha, so 1 gives translucent red
	/// and 0 translucent black. Every call in this class passes 1. remove picks between the removed
	/// and selected labels, per language.
	/// </summary>
	public void selectedSpoiler(int color, int remove)
	{
		
		selectSpoilerButton.GetComponent<Image>().color = new Color(color , 0 , 0 , 0.4f);  //Buton rengini deger 1 ise kirmiziya donduruyorum.

		if (color == 1) {
			
			if (remove == 1) {
				
				if (PlayerPrefs.GetString("Language") == "TR") {
					selectSpoilerButton.GetComponentInChildren<Text>().text = "Kaldırıldı";
				} else if (PlayerPrefs.GetString("Language") == "ALM") {
					selectSpoilerButton.GetComponentInChildren<Text>().text = "Entfernt";
				} else {
					selectSpoilerButton.GetComponentInChildren<Text>().text = "Removed";
				}
				
			} else {
				
				if (PlayerPrefs.GetString("Language") == "TR") {
					selectSpoilerButton.GetComponentInChildren<Text>().text = "Seçildi";
				} else if (PlayerPrefs.GetString("Language") == "ALM") {
					selectSpoilerButton.GetComponentInChildren<Text>().text = "Ausgewahlt";
				} else {
					selectSpoilerButton.GetComponentInChildren<Text>().text = "Selected";
				}
				
			}
			
		}

		else {

			if (remove == 1) {
				
				if (PlayerPrefs.GetString("Language") == "TR") {
					selectSpoilerButton.GetComponentInChildren<Text>().text = "Spoileri Kaldır";
				} else if (PlayerPrefs.GetString("Language") == "ALM") {
					selectSpoilerButton.GetComponentInChildren<Text>().text = "Spoiler Entfernen";
				} else {
					selectSpoilerButton.GetComponentInChildren<Text>().text = "Select Spoiler";
				}
				
			} else {
				
				if (PlayerPrefs.GetString("Language") == "TR") {
					selectSpoilerButton.GetComponentInChildren<Text>().text = "Spoileri Seç";
				} else if (PlayerPrefs.GetString("Language") == "ALM") {
					selectSpoilerButton.GetComponentInChildren<Text>().text = "Spoiler Auswahlen";
				} else {
					selectSpoilerButton.GetComponentInChildren<Text>().text = "Select Spoiler";
				}
				
			}
			
		}
	}

	/// <summary>
	/// Saves the car's stats, turns off the smoke and flame previews, and resets the
	/// spoiler-dependent buttons the way Back does. Clearing smokeOn sends the camera back to the
	/// customize view. The car controller stays enabled until CloseRCC runs 3 seconds later.
	/// </summary>
	public void SaveCustomize () {

		RCC_Customization.SaveStats(carSelectSystem.cars[carSelectSystem.currentCar].GetComponent<RCC_CarControllerV3>());
		RCC_Customization.SetSmokeParticle (carSelectSystem.cars [carSelectSystem.currentCar].GetComponent<RCC_CarControllerV3> (), false);
		RCC_Customization.SetExhaustFlame (carSelectSystem.cars [carSelectSystem.currentCar].GetComponent<RCC_CarControllerV3> (), false);

		if(!carSelectSystem.cars[carSelectSystem.currentCar].GetComponent<hasSpoiler>().Spoiler)
		{
			selectSpoilerButton.SetActive(false);
			arrowButtons.SetActive(false);
			colors.SetActive(false);
		}
		else
		{
			selectSpoilerButton.SetActive(true);
			arrowButtons.SetActive(true);
			colors.SetActive(true);
		}

		if(!carSelectSystem.cars[carSelectSystem.currentCar].GetComponent<hasSpoiler>().Spoiler)
		{
			palette.SetActive(false);
		}
		Invoke ("CloseRCC", 3);
		saveButton.SetActive (false);
		wheelSmokeButton.SetActive (true);
		
		smokeOn = false;

	}
	
	/// <summary>
	/// Disables the controller that ShowSmokeColor enabled. SaveCustomize calls it by name through
	/// Invoke, so renaming it breaks that delayed call.
	/// </summary>
	void CloseRCC () {

		carSelectSystem.cars[carSelectSystem.currentCar].GetComponent<RCC_CarControllerV3>().enabled = false;

	}

	/// <summary>
	/// Only "City" and "City2" are recognized, and any other name loads nothing. isTrafficMode
	/// picks the "With Traffic" version of either scene.
	/// </summary>
	public void OpenScene (string levelName) {

		if (levelName == "City") {

			if (isTrafficMode) {

				SceneManager.LoadScene ("City With Traffic", LoadSceneMode.Single);

			} else {
				
				SceneManager.LoadScene ("City", LoadSceneMode.Single);

			}

		}

		if (levelName == "City2") {

			if (isTrafficMode) {
				
				SceneManager.LoadScene ("City2 With Traffic", LoadSceneMode.Single);
				
			} else {
				
				SceneManager.LoadScene ("City2", LoadSceneMode.Single);
				
			}

		}

	}
	
	/// <summary>
	/// Enables the current car's controller and loads its saved stats before turning on the smoke
	/// and flame previews. Setting smokeOn moves the camera to wheelSmokeTransform. SaveCustomize
	/// or Back undoes this state.
	/// </summary>
	public void ShowSmokeColor () {

		carSelectSystem.cars[carSelectSystem.currentCar].GetComponent<RCC_CarControllerV3>().enabled = true;
		
		RCC_Customization.LoadStats(carSelectSystem.cars[carSelectSystem.currentCar].GetComponent<RCC_CarControllerV3>());
		
		smokeOn = true;
		arrowButtons.SetActive (false);
		saveButton.SetActive (true);
		selectSpoilerButton.SetActive(false);
		wheelSmokeButton.SetActive (false);
		colors.SetActive (true);
		RCC_Customization.SetSmokeParticle (carSelectSystem.cars[carSelectSystem.currentCar].GetComponent<RCC_CarControllerV3>(), true);
		RCC_Customization.SetExhaustFlame (carSelectSystem.cars[carSelectSystem.currentCar].GetComponent<RCC_CarControllerV3>(), true);
	}

	/// <summary>
	/// Same as Back. It exists as a second UI entry point.
	/// </summary>
	public void BackToMainMenu()
	{
		Back();
	}
	
	/// <summary>
	/// Runs in two stages. First it leaves the garage (to the menu) or customize: without smoke it
	/// goes back to the garage, and with smoke it undoes the preview and stays in customize. Then a
	/// separate chain closes the first open overlay, in the order credits, options, game mode, map
	/// select, advertisement. One call can do one step from each stage.
	/// </summary>
	public void Back () {

		if (garageOn) {
			
			garageOn = false;
			menuOn = true;
			garageMenu.SetActive(false);
			buttons.SetActive(true);
			dailyRewardButton.SetActive(true);
			insufficientMoneyText.SetActive(false);
			carSelectSystem.ShowSelectedCar ();
			
		} else if (customizeOn) {
			
			if (!smokeOn) {
				
				customizeMenu.SetActive(false);
				customizeOn = false;
				garageOn = true;
				menuOn = false;
				arrowButtons.SetActive (true);
				
			} else {
				
				RCC_Customization.SetSmokeParticle (carSelectSystem.cars[carSelectSystem.currentCar].GetComponent<RCC_CarControllerV3>(), false);
				RCC_Customization.SetExhaustFlame (carSelectSystem.cars[carSelectSystem.currentCar].GetComponent<RCC_CarControllerV3>(), false);

				if(!carSelectSystem.cars[carSelectSystem.currentCar].GetComponent<hasSpoiler>().Spoiler)
				{
					selectSpoilerButton.SetActive(false);
					arrowButtons.SetActive(false);
					colors.SetActive(false);
				}
				else
				{
					selectSpoilerButton.SetActive(true);
					arrowButtons.SetActive(true);
					colors.SetActive(true);
				}

				if(!carSelectSystem.cars[carSelectSystem.currentCar].GetComponent<hasSpoiler>().Spoiler)
				{
					palette.SetActive(false);
				}

				saveButton.SetActive (false);
				wheelSmokeButton.SetActive (true);
				
				smokeOn = false;
				
			}
			
			customizeMenu.SetActive (false);
			
		} 
		
		if (infoMenu.activeInHierarchy) {
			
			buttons.gameObject.SetActive(true);
			infoMenu.SetActive(false);
			dailyRewardButton.SetActive(true);
			ReklamScript.BannerGizle();
			if (PlayerPrefs.GetString("Language") == "TR") {
				panelHeaderText.text = "Modern Muscle Car Driving";
			} else if (PlayerPrefs.GetString("Language") == "ALM") {
				panelHeaderText.text = "Modern Muscle Car Driving";
			} else {
				panelHeaderText.text = "Modern Muscle Car Driving";
			}

		} else if (optionsMenu.activeInHierarchy) {
			
			buttons.gameObject.SetActive(true);
			optionsMenu.SetActive(false);
			dailyRewardButton.SetActive(true);
			ReklamScript.BannerGizle();
			if (PlayerPrefs.GetString("Language") == "TR") {
				panelHeaderText.text = "Modern Muscle Car Driving";
			} else if (PlayerPrefs.GetString("Language") == "ALM") {
				panelHeaderText.text = "Modern Muscle Car Driving";
			} else {
				panelHeaderText.text = "Modern Muscle Car Driving";
			}

		}

		else if (gameModeMenu.activeInHierarchy) {

			gameModeMenu.SetActive(false);
			buttons.gameObject.SetActive(true);
			dailyRewardButton.SetActive(true);
			ReklamScript.BannerGizle();

		}

		else if (mapSelectMenu.activeInHierarchy) {

			gameModeMenu.SetActive(true);
			mapSelectMenu.SetActive(false);

			// Going back from map select clears the chosen mode, so OpenScene won't reuse a stale
			// traffic choice.
			isTrafficMode = false;
			isCheckpointMode = false;
			isFreeMode = false;
			PlayerPrefs.SetInt("CheckPointMode", 0);

		}

		else if (advertisementPanel.activeInHierarchy) {
			
			advertisementPanel.SetActive(false);

		}
		
	}
	

}
