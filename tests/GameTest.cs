// What the tests share: a fresh save, the example's scenes, and reading what the player sees.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTest {

	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts with an empty save and with
	/// Scenes.Build as the Engine's scene builder; these are shared statics, like Console.Out.
	/// </summary>
	public GameTest () {
		PlayerPrefs.DeleteAll ();
		Engine.buildScene = Scenes.Build;
	}

	protected static void Load (string sceneName) {
		SceneManager.LoadScene (sceneName);
		Engine.Run (Engine.step);
	}

	protected static GameObject Item (string name) {
		return Scenes.objects [name];
	}

	protected static string Label (string name) {
		return Item (name).GetComponent<Text> ().text;
	}

	protected static bool Shown (string name) {
		return Item (name).activeInHierarchy;
	}

	protected static MenuScript Menu {
		get { return Item ("menu").GetComponent<MenuScript> (); }
	}

	/// <summary>
	/// Console.Out is swapped for a buffer and restored in finally, even if the action throws;
	/// print and the stubs write through Console, so their lines end up in the returned text.
	/// </summary>
	protected static string Printed (Action action) {
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter ();
		Console.SetOut (printed);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return printed.ToString ();
	}
}
