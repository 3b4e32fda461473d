/*
 * Each time this object is enabled, sets its Text to the watch-a-video reward prompt in the saved
 * language, with English as the fallback.
 */
using UnityEngine;
using UnityEngine.UI;

public class languageSystemForAd : MonoBehaviour {
  void OnEnable() {
		if (PlayerPrefs.GetString ("Language") == "TR") {
			GetComponent<Text> ().text = "5,000 PARA KAZANMAK \n İÇİN VİDEO İZLE!";
		} else if (PlayerPrefs.GetString ("Language") == "ALM") {
			GetComponent<Text> ().text = "5000 UHR VIDEOS \n GELD VERDIENEN";
		} else {
			GetComponent<Text> ().text = "WATCH A VIDEO AND \n GET 5,000 MONEY!";
		}
	}
}
