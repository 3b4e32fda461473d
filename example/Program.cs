// Starts the game: does Unity's part for the scripts. It loads "Loading", then takes one player action a line
// from standard input, runs one second of frames after each and prints what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Last reported state of each object by name; Report prints only the strings absent from it,
	/// so a changed text or position shows as its new string and a part that disappears prints
	/// nothing.
	/// </summary>
	static Dictionary<string, List<string>> before = new Dictionary<string, List<string>> ();

	public static void Main () {
		// Called inside the engine's scene load: the old scene's changes print first, and the
		// snapshot taken after building makes the new scene's start the baseline, so what Awake
		// and OnEnable change shows at the next Report.
		Engine.buildScene = sceneName => {
			Report ();
			Console.WriteLine ("scene: " + sceneName);
			Scenes.Build (sceneName);
			before = Snapshot ();
		};
		SceneManager.LoadScene ("Loading");
		// One second is 50 frames of the 0.02-second step.
		Engine.Run (1);
		Report ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Console.WriteLine ("> " + line);
			Act (line.Trim ());
			Engine.Run (1);
			Report ();
		}
	}

	static void Act (string line) {
		// "set gearChangerSlider 0.5" gives "set" and "gearChangerSlider 0.5", which is split
		// again below into name and value.
		string[] words = line.Split (' ', 2);
		string argument = words.Length > 1 ? words [1] : null;
		if (line == "Escape") {
			Engine.PressKey (KeyCode.Escape);
		} else if ((words [0] == "show" || words [0] == "hide" || words [0] == "set") && argument != null) {
			string[] nameValue = argument.Split (' ', 2);
			GameObject item = Scenes.objects.GetValueOrDefault (nameValue [0]);
			Toggle toggle = item == null ? null : item.GetComponent<Toggle> ();
			Slider slider = item == null ? null : item.GetComponent<Slider> ();
			// show and hide act on any object found; set tries a Toggle before a Slider, where any
			// value but "on" turns the toggle off and a non-number throws FormatException; an
			// unknown name, or set without a value, prints the nothing-to line.
			if (words [0] != "set" && item != null)
				item.SetActive (words [0] == "show");
			else if (nameValue.Length > 1 && toggle != null)
				toggle.isOn = nameValue [1] == "on";
			else if (nameValue.Length > 1 && slider != null)
				slider.value = float.Parse (nameValue [1], CultureInfo.InvariantCulture);
			else
				Console.WriteLine ("nothing to " + line);
		} else {
			Tap (words [0], argument);
		}
	}

	/// <summary>
	/// Runs only the first match: objects in dictionary order, each checked against the script
	/// types that declare the public instance method themselves and that the object carries.
	/// </summary>
	static void Tap (string methodName, string argument) {
		foreach (GameObject item in Scenes.objects.Values) {
			foreach (Type type in typeof (MenuScript).Assembly.GetTypes ()) {
				MethodInfo method = type.GetMethod (methodName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				object script = method == null || !type.IsSubclassOf (typeof (MonoBehaviour)) ? null : Scenes.Component (item, type);
				if (script == null)
					continue;
				ParameterInfo[] parameters = method.GetParameters ();
				// An int parameter gets the parsed argument, or 0 when there is none; any other
				// first parameter gets the argument string or null.
				object value = parameters.Length == 0 ? null : parameters [0].ParameterType == typeof (int) ? int.Parse (argument ?? "0") : argument;
				method.Invoke (script, parameters.Length == 0 ? null : new object[] { value });
				return;
			}
		}
		Console.WriteLine ("no " + methodName + " in this scene");
	}

	static Dictionary<string, List<string>> Snapshot () {
		Dictionary<string, List<string>> states = new Dictionary<string, List<string>> ();
		foreach (KeyValuePair<string, GameObject> pair in Scenes.objects) {
			GameObject item = pair.Value;
			List<string> state = new List<string> { item.activeInHierarchy ? "shown" : "hidden", "position " + item.transform.position };
			if (item.GetComponent<Text> () != null)
				state.Add ("text \"" + item.GetComponent<Text> ().text.Replace ("\n", "\\n") + "\"");
			if (item.GetComponent<Image> () != null)
				state.Add ("sprite " + item.GetComponent<Image> ().sprite?.name + ", colour " + item.GetComponent<Image> ().color);
			if (item.GetComponent<Toggle> () != null)
				state.Add (item.GetComponent<Toggle> ().isOn ? "on" : "off");
			if (item.GetComponent<Slider> () != null)
				state.Add ("value " + item.GetComponent<Slider> ().value.ToString (CultureInfo.InvariantCulture));
			foreach (Behaviour part in new Behaviour[] { item.GetComponent<checkpointSystem> (), item.GetComponent<RCC_CarControllerV3> () }) {
				if (part != null)
					state.Add (part.GetType ().Name + (part.enabled ? " on" : " off"));
			}
			states [pair.Key] = state;
		}
		return states;
	}

	static void Report () {
		Dictionary<string, List<string>> now = Snapshot ();
		foreach (KeyValuePair<string, List<string>> pair in now) {
			// A part counts as changed when the object is new or its earlier list lacks that exact
			// string, e.g. "shown" becoming "hidden".
			List<string> changed = pair.Value.FindAll (part => !before.ContainsKey (pair.Key) || !before [pair.Key].Contains (part));
			if (changed.Count > 0)
				Console.WriteLine ("  " + pair.Key + ": " + string.Join (", ", changed));
		}
		before = now;
	}
}
