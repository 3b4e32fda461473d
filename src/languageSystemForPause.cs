/*
 * Labels the pause menu in Turkish, German or English. Awake picks the set from the saved Language
 * code and falls back to English. Each Set method saves its code, so a change made here carries
 * over to the menu's languageSystem and to later scenes. The score, money and high-score labels
 * are written only when the loaded scene is DriftArena.
 */
using UnityEngine;
using UnityEngine.UI;

public class languageSystemForPause : MonoBehaviour {

	public Text gamePausedText;
	public Text resumeTest;
	public Text restartText;
	public Text returnToMenuText;
	public Text languageText;
	public Text creditsText;
	public Text controlsText;
	public Text tiltControlText;
	public Text steeringWheelControlText;
	public Text buttonsControlText;
	public Text rateUsText;
	/// <summary>
	/// These three labels are assigned only in DriftArena, so in other scenes they can be left
	/// unassigned without causing errors.
	/// </summary>
	public Text scoreText;
	public Text moneyEarnedText;
	public Text highScoreText;
  public Text loadingText;

	void Awake(){
		if (PlayerPrefs.GetString ("Language") == "TR") {
			SetTurkish ();
		} else if (PlayerPrefs.GetString ("Language") == "ALM") {
			SetGerman ();
		} else {
			SetEnglish ();
		}
	}

	public void SetTurkish(){
		PlayerPrefs.SetString ("Language", "TR");
		gamePausedText.text = "OYUN DURDU";
		resumeTest.text = "Devam et";
		restartText.text = "Yeniden Başlat";
		returnToMenuText.text = "Menüye Dön";
		languageText.text = "DİL";
		creditsText.text = "GELİŞTİRİCİLER";
		controlsText.text = "KONTROLLER";
		tiltControlText.text = "Sensör";
		steeringWheelControlText.text = "Direksiyon";
		buttonsControlText.text = "Buton";
		rateUsText.text = "BİZİ OYLA!";
    loadingText.text = "Yükleniyor...";

		// The scene name must match "DriftArena" exactly, including case. In any other scene these
		// labels are not touched.
		if (Application.loadedLevelName == "DriftArena") {
			scoreText.text = "Skor :";
			moneyEarnedText.text = "Kazanılan Para :";
			highScoreText.text = "Yüksek Skor :";
		}
	}

	/// <summary>
	/// Any label added to one Set method must be added to the other two, or after a switch it keeps
	/// the previous language's text.
	/// </summary>
	public void SetGerman(){
		PlayerPrefs.SetString ("Language", "ALM");
		gamePausedText.text = "SPIEL PAUSIERT";
		resumeTest.text = "Fortsetzen";
		restartText.text = "Neustart";
		returnToMenuText.text = "Zurück zum Menü";
		languageText.text = "SPRACHE";
		creditsText.text = "ENTWICKLER";
		controlsText.text = "KONTROLLEN";
		tiltControlText.text = "Neigung";
		steeringWheelControlText.text = "Lenkrad";
		buttonsControlText.text = "Taste";
		rateUsText.text = "BEWERTEN SIE UNS!";
    loadingText.text = "Laden...";

		if (Application.loadedLevelName == "DriftArena") {
			scoreText.text = "Ergebnis :";
			moneyEarnedText.text = "Verdientes Geld :";
			highScoreText.text = "Highscore :";
		}
	}

	public void SetEnglish(){
		PlayerPrefs.SetString ("Language", "ENG");
		gamePausedText.text = "GAME PAUSED";
		resumeTest.text = "Resume";
		restartText.text = "Restart";
		returnToMenuText.text = "Return to Menu";
		languageText.text = "LANGUAGE";
		creditsText.text = "DEVELOPERS";
		controlsText.text = "CONTROLS";
		tiltControlText.text = "Tilt";
		steeringWheelControlText.text = "Steering Wheel";
		buttonsControlText.text = "Button";
		rateUsText.text = "RATE US!";
    loadingText.text = "Loading...";

		if (Application.loadedLevelName == "DriftArena") {
			scoreText.text = "Score :";
			moneyEarnedText.text = "Money Earned :";
			highScoreText.text = "High Score :";
		}
	}
}
