// Stand-in for Realistic Car Controller's customisation (third-party, not served): saves and loads a car's
// wheel smoke colour under keys named after the car, and turns its previews on and off.
using UnityEngine;

public static class RCC_Customization {

	public static void SaveStats (RCC_CarControllerV3 car) {
		Color color = car.wheelSmokeColor;
		PlayerPrefs.SetString (car.gameObject.name + "WheelSmokeColor", string.Join (";", color.r, color.g, color.b, color.a));
		MonoBehaviour.print (car.gameObject.name + ": stats saved");
	}

	public static void LoadStats (RCC_CarControllerV3 car) {
		string key = car.gameObject.name + "WheelSmokeColor";
		if (PlayerPrefs.HasKey (key)) {
			float[] parts = System.Array.ConvertAll (PlayerPrefs.GetString (key).Split (';'), part => float.Parse (part));
			car.wheelSmokeColor = new Color (parts [0], parts [1], parts [2], parts [3]);
		}
		MonoBehaviour.print (car.gameObject.name + ": stats loaded");
	}

	public static void SetSmokeParticle (RCC_CarControllerV3 car, bool state) {
		car.smokeParticleOn = state;
		MonoBehaviour.print (car.gameObject.name + ": wheel smoke preview " + (state ? "on" : "off"));
	}

	public static void SetExhaustFlame (RCC_CarControllerV3 car, bool state) {
		car.exhaustFlameOn = state;
		MonoBehaviour.print (car.gameObject.name + ": exhaust flame preview " + (state ? "on" : "off"));
	}
}
