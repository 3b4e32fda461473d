/*
 * Shows the car whose index is saved as SelectedCar and hides the others; an index outside the
 * array hides them all.
 */
using UnityEngine;

public class CarSelectSystem : MonoBehaviour {

	public GameObject[] cars;
	public int currentCar;

	public void ShowSelectedCar () {
		currentCar = PlayerPrefs.GetInt ("SelectedCar");
		for (int i = 0; i < cars.Length; i++) {
			cars [i].SetActive (i == currentCar);
		}
	}
}
