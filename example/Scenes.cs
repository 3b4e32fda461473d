// The game's scenes as the Unity editor laid them out, built when the engine stand-in loads one: each
// script's public fields get the objects named after them, as a scene wires them.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

	/// <summary>
	/// Objects of the current scene by name, replaced on each Build; a repeated name replaces the
	/// entry while the earlier object stays in the engine's list.
	/// </summary>
	public static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject> ();
	/// <summary>
	/// Materials and sprites by name: one instance per name, shared by every field that asks for it
	/// within a scene.
	/// </summary>
	static Dictionary<string, object> assets;
	/// <summary>
	/// Field names that resolve to another object's name, so a settingsPanel field gets the
	/// optionsMenu object.
	/// </summary>
	static Dictionary<string, string> sharedNames = new Dictionary<string, string> {
		{ "settingsPanel", "optionsMenu" }, { "dailyRewardsPanel", "dailyRewardPanel" }, { "cameraAnimator", "sceneCamera" }
	};
	/// <summary>
	/// Lengths for array fields; an array field not listed here gets length 0.
	/// </summary>
	static Dictionary<string, int> arrayLengths = new Dictionary<string, int> {
		{ "days", 7 }, { "winRewardButtonsText", 7 }, { "controlSprites", 6 }, { "inapps", 4 }, { "prices", 4 }
	};

	/// <summary>
	/// Runs while the engine is building a scene, so SetActive here wakes nothing; a name matching
	/// no branch leaves the scene empty.
	/// </summary>
	public static void Build (string sceneName) {
		objects = new Dictionary<string, GameObject> ();
		assets = new Dictionary<string, object> ();
		if (sceneName == "Loading") {
			Music ();
			Wire (Make ("loading").AddComponent<languageSystemForLoading> ());
			Make ("bildirimatma").AddComponent<bildirimatma> ();
		} else if (sceneName == "Garage") {
			BuildGarage ();
		} else if (sceneName.StartsWith ("City") || sceneName == "DriftArena") {
			BuildDriving (sceneName);
		}
	}

	static void BuildGarage () {
		Music ();
		Place ("firstCamTransform", 0, 2, -8);
		Place ("garageCameraTransform", 4, 2, -6);
		Place ("customizeCamTransform", -3, 1, -4);
		Place ("wheelSmokeTransform", 2, 0.5f, -2);
		Place ("selectSpoilerButtonTransform", 300, 200, 0);
		Place ("wheelSmokeButtonTransform", 300, 100, 0);
		GameObject spoilerButton = Make ("selectSpoilerButton");
		spoilerButton.AddComponent<Image> ();
		spoilerButton.AddComponent<Text> ();
		GameObject adPanel = Make ("advertisementPanel");
		GameObject adText = Child ("advertisementText", adPanel);
		adText.AddComponent<Text> ();
		adText.AddComponent<languageSystemForAd> ();
		adPanel.SetActive (false);

		GameObject menuObject = Make ("menu");
		MenuScript menu = menuObject.AddComponent<MenuScript> ();
		menuObject.AddComponent<CarSelectSystem> ().cars = new GameObject[] { Car ("car1", true), Car ("car2", false) };
		menu.menuOn = true;
		Wire (menu);
		Wire (Make ("languageSystem").AddComponent<languageSystem> ());
		// These panels are made only by the Wire calls above, so indexing them any earlier throws
		// KeyNotFoundException.
		foreach (string panel in new string[] { "dailyRewardPanel", "optionsMenu", "infoMenu", "gameModeMenu", "mapSelectMenu", "customizeMenu" })
			objects [panel].SetActive (false);
		// Stands in for the scene's UI events: changing a toggle or the slider calls the menu's
		// handler, and a slider set to its current value calls nothing.
		menu.musicToggle.onValueChanged.AddListener (isOn => menu.Music ());
		menu.soundToggle.onValueChanged.AddListener (isOn => menu.Sound ());
		menu.gearChangerSlider.onValueChanged.AddListener (value => menu.GearChanger ());
	}

	/// <summary>
	/// Each car gets a disabled car controller and a child named with the suffix Spoiler, e.g.
	/// car1Spoiler, holding currentSpoiler 1.
	/// </summary>
	static GameObject Car (string name, bool spoiler) {
		GameObject car = Make (name);
		car.AddComponent<hasSpoiler> ().Spoiler = spoiler;
		car.AddComponent<RCC_CarControllerV3> ().enabled = false;
		Child (name + "Spoiler", car).AddComponent<BuildCarSystem> ().currentSpoiler = 1;
		return car;
	}

	static void BuildDriving (string sceneName) {
		GameObject player = Make ("Player");
		player.tag = "Player";
		player.AddComponent<RCC_CarControllerV3> ();
		Make ("resetCarButton").AddComponent<ManualResetCar> ();
		Wire (Make ("pauseMenu").AddComponent<languageSystemForPause> ());
		// DriftArena stops after the player, reset button and pause menu, so it has no checkpoint,
		// money bonuses, packages or camera targets.
		if (sceneName == "DriftArena")
			return;
		player.AddComponent<checkpointSystem> ().enabled = false;
		GameObject moneyBonus = Make ("moneyBonus");
		for (int i = 1; i <= 3; i++)
			Child ("moneyBonus" + i, moneyBonus);
		Wire (Make ("modeDetector").AddComponent<ModeDetector> ());
		Package ("greenPackage", PackageType.Package.Green);
		Package ("bluePackage", PackageType.Package.Blue);
		Package ("redPackage", PackageType.Package.Red);
		Place ("cameraObject", 0, 10, 0);
		Wire (Place ("nearTarget", 0, 0, 20).AddComponent<LookAtTarget> ());
		Wire (Place ("farTarget", 0, 0, 100).AddComponent<LookAtTarget> ());
	}

	static void Package (string name, PackageType.Package color) {
		GameObject package = Make (name);
		package.AddComponent<Renderer> ();
		PackageType packageType = package.AddComponent<PackageType> ();
		packageType._packageType = color;
		Wire (packageType);
	}

	static void Music () {
		GameObject music = Make ("music");
		// The tag lets tag lookups find it; isPlaying is set directly, so no play line is printed.
		music.tag = "Music";
		music.AddComponent<AudioSource> ().isPlaying = true;
	}

	static GameObject Make (string name) {
		GameObject item = new GameObject (name);
		objects [name] = item;
		return item;
	}

	static GameObject Place (string name, float x, float y, float z) {
		GameObject item = Make (name);
		item.transform.position = new Vector3 (x, y, z);
		return item;
	}

	static GameObject Child (string name, GameObject parent) {
		GameObject child = Make (name);
		child.transform.SetParent (parent.transform);
		return child;
	}

	/// <summary>
	/// Fills each public field typed GameObject, Material, Sprite or a Component subclass, or an
	/// array of these, from the object or asset of the field's name; such fields are overwritten,
	/// while others, like a bool set before the call, are left as they are.
	/// </summary>
	static void Wire (MonoBehaviour script) {
		foreach (FieldInfo field in script.GetType ().GetFields ()) {
			Type type = field.FieldType.IsArray ? field.FieldType.GetElementType () : field.FieldType;
			if (type != typeof (GameObject) && type != typeof (Material) && type != typeof (Sprite) && !type.IsSubclassOf (typeof (Component)))
				continue;
			if (!field.FieldType.IsArray) {
				field.SetValue (script, Item (field.Name, type));
				continue;
			}
			// Elements are named by field name and index: days gives days0 to days6.
			Array items = Array.CreateInstance (type, arrayLengths.GetValueOrDefault (field.Name));
			for (int i = 0; i < items.Length; i++)
				items.SetValue (Item (field.Name + i, type), i);
			field.SetValue (script, items);
		}
	}

	/// <summary>
	/// A GameObject request returns the object, made when absent; a component type returns the
	/// object's component of that type, adding one when it has none, and a Button's object also
	/// gets an Image if it lacks one.
	/// </summary>
	static object Item (string name, Type type) {
		name = sharedNames.GetValueOrDefault (name, name);
		if (type == typeof (Material) || type == typeof (Sprite)) {
			if (!assets.ContainsKey (name))
				assets [name] = Activator.CreateInstance (type, name);
			return assets [name];
		}
		GameObject item = objects.ContainsKey (name) ? objects [name] : Make (name);
		if (type == typeof (Button) && item.GetComponent<Image> () == null)
			item.AddComponent<Image> ();
		return type == typeof (GameObject) ? item : Component (item, type) ?? Call (item, "AddComponent", type);
	}

	/// <summary>
	/// Public because Program looks scripts up with it; reflection is needed since the type is
	/// known only at run time.
	/// </summary>
	public static object Component (GameObject item, Type type) {
		return Call (item, "GetComponent", type);
	}

	/// <summary>
	/// Closes GameObject's generic method over the given type and calls it with no arguments.
	/// </summary>
	static object Call (GameObject item, string method, Type type) {
		return typeof (GameObject).GetMethod (method).MakeGenericMethod (type).Invoke (item, null);
	}
}
