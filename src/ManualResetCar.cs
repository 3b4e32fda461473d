/*
 * Passes a UI button press on to ManualResetCar of the Player-tagged car's RCC_CarControllerV3.
 */
using UnityEngine;

public class ManualResetCar : MonoBehaviour {

	RCC_CarControllerV3 script;

	void Start () {
		script = GameObject.FindGameObjectWithTag ("Player").GetComponent<RCC_CarControllerV3> ();	
	}

	public void resetCarButton () {
		script.ManualResetCar ();
	}

}
