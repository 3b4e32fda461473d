/*
 * Sets the menu and garage UI labels in Turkish, German or English. Awake picks the set from the
 * saved "Language" value: "TR", "ALM", or anything else for English. Each Set method first saves
 * its own code back to that key, so a choice made through changeLanguage persists and the next
 * Awake, as well as the other language scripts reading the same key, repeat it. The daily-reward
 * button labels and the panel header are rewritten only if their panels are active in the
 * hierarchy at the moment of the call.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;

public class languageSystem : MonoBehaviour {

	public GameObject settingsPanel;
	public Text panelHeaderText;
	public Text creditsText;
	public Text optionsText;
	public Text driveText;
	public Text garageText;
	public Text moreGamesText;
	public Text aboutUsText;
	public Text settingsText;
	public Text languageText;
	public Text soundText;
	public Text controlsText;
	public Text tiltControlText;
	public Text steeringWheelControlText;
	public Text buttonsControlText;
	public Text gearText;
	public Text onText;
	public Text offText;
	public Text graphicText;
	public Text lowText;
	public Text mediumText;
	public Text highText;
	public Text unitsText;
	public Text checkPointModeText;
	public Text freeModeText;
	public Text trafficModeText;
	public Text driftModeText;
	public Text city1;
	public Text city2;
	public Text selectText;
	public Text selectedText;
	public Text buyText;
	public Text customizeText;
	public Text wheelSmokeText;
	public Text saveText;
	public Text toUnlockText;
	public Text reachText;
	public Text orText;
	public Text fiveDayText;
	public Text insufficientMoneyText;

	public GameObject dailyRewardsPanel;
	/// <summary>
	/// Must hold at least seven entries, since each Set method writes indexes 0 to 6 and fewer
	/// would throw IndexOutOfRangeException.
	/// </summary>
	public Text[] days;
	/// <summary>
	/// Any length works, because the loop relabels every entry, but only while dailyRewardsPanel is
	/// active.
	/// </summary>
	public Text[] winRewardButtonsText;

	public Text carText;
  public GameObject inapp;
  /// <summary>
  /// Both arrays need at least four entries, since indexes 0 to 3 are written. Prices are literal
  /// strings per language, not values read at runtime.
  /// </summary>
  public Text[] inapps, prices;
  /// <summary>
  /// reklamikaldir receives the remove-ads label and reklamikaldirprice its price text.
  /// </summary>
  public Text reklamikaldir, reklamikaldirprice;
  public Text loadingText;


	/// <summary>
	/// A missing or unrecognised saved value falls through to English, so a first run with no
	/// preference still gets labels.
	/// </summary>
	void Awake(){
		if (PlayerPrefs.GetString ("Language") == "TR") {
			SetTurkish ();
		} else if (PlayerPrefs.GetString ("Language") == "ALM") {
			SetGerman ();
		} else {
			SetEnglish ();
		}
	}

	/// <summary>
	/// Saving TR first makes the choice outlive scene loads and lets languageSystemForPause,
	/// languageSystemForAd and languageSystemForLoading pick it up.
	/// </summary>
	public void SetTurkish(){
		PlayerPrefs.SetString ("Language", "TR");
		creditsText.text = "HAKKINDA";
		optionsText.text = "AYARLAR";
		driveText.text = "BAŞLA";
		garageText.text = "GARAJ";
		moreGamesText.text = "DAHA FAZLA";
		aboutUsText.text = "GELİŞTİRİCİLER";
		settingsText.text = "AYARLAR";
		languageText.text = "DİL";
		soundText.text = "SES";
		controlsText.text = "KONTROLLER";
		tiltControlText.text = "EĞİM";
		steeringWheelControlText.text = "DİREKSİYON";
		buttonsControlText.text = "BUTON";
		gearText.text = "VİTES";
		onText.text = "AÇIK";
		offText.text = "KAPALI";
		graphicText.text = "GRAFİK";
		lowText.text = "DÜŞÜK";
		mediumText.text = "ORTA";
		highText.text = "YÜKSEK";
		unitsText.text = "BİRİMLER";
		checkPointModeText.text = "CHECKPOİNT MODU";
		freeModeText.text = "SERBEST MOD";
		trafficModeText.text = "TRAFİK MODU";
		driftModeText.text = "DRİFT MODU";
		city1.text = "ŞEHİR 1";
		city2.text ="ŞEHİR 2";
    loadingText.text = "Yükleniyor...";
		selectText.text = "SEÇ";
		selectedText.text = "SEÇİLDİ";
		buyText.text = "SATIN AL";
		customizeText.text = "ÖZELLEŞTİR";
		wheelSmokeText.text = "Tekerlek Dumanı";
		saveText.text = "Kaydet";
		toUnlockText.text = "AÇMAK iÇiN";
		reachText.text = "-Ulaş";
		orText.text = "ya da";
		fiveDayText.text = "5 gün ard arda oyuna giriş yapın.";
		insufficientMoneyText.text = "Yetersiz para ya da KM";
		days [0].text = "İlk Gün";
		days [1].text = "İkinci Gün";
		days [2].text = "Üçüncü Gün";
		days [3].text = "Dördüncü Gün";
		days [4].text = "Beşinci Gün";
		days [5].text = "Altıncı Gün";
		days [6].text = "Yedinci Gün";
    inapps[0].text = "Başlangıç Paketi";
    inapps[1].text = "Orta Paket";
    inapps[2].text = "Yüksek Paket";
    inapps[3].text = "Altın Paket";
    // Each language method carries its own copy of these price strings, so a price change has to
    // be made in all three.
    prices[0].text = "4,99 ";
    prices[1].text = "6,99 ";
    prices[2].text = "12,99 ";
    prices[3].text = "24,99";
    reklamikaldir.text = "Reklamları Kaldır";
    reklamikaldirprice.text = "5,99";

    // If the rewards panel is closed when this runs, its buttons keep their old text, because this
    // class only relabels them again on Awake or on a new language choice.
    if (dailyRewardsPanel.activeInHierarchy) {
			for (int index = 0; index < winRewardButtonsText.Length; index++) {
				winRewardButtonsText [index].text = "ÖDÜLÜ AL";
			}
		}
		carText.text = "Araba";
		// The header is rewritten only while settingsPanel is active. Otherwise its text is left
		// as it was.
		if(settingsPanel.activeInHierarchy){
			panelHeaderText.text = "Ayarlar";
		}
	}

	/// <summary>
	/// Mirrors SetTurkish field for field, using the code ALM. Any label added to one Set method
	/// must be added to all three, or it keeps the previous language's text after a switch.
	/// </summary>
	public void SetGerman(){
		PlayerPrefs.SetString ("Language", "ALM");
		creditsText.text = "KREDITEN";
		optionsText.text = "EINSTELLUNGEN";
		driveText.text = "FAHRT";
		garageText.text = "GARAGE";
		moreGamesText.text = "MEHR SPIELE";
		aboutUsText.text = "ENTWICKLER";
		settingsText.text = "EINSTELLUNGEN";
		languageText.text = "SPRACHE";
		soundText.text = "KLINGEN";
		controlsText.text = "KONTROLLEN";
		tiltControlText.text = "NEIGUNG";
		steeringWheelControlText.text = "LENKRAD";
		buttonsControlText.text = "TASTE";
		gearText.text = "GANG";
		onText.text = "AN";
		offText.text = "AUS";
		graphicText.text = "GRAFIK";
		lowText.text = "NIEDRIG";
		mediumText.text = "MITTEL";
		highText.text = "HOCH";
		unitsText.text = "EINHEITEN";
		checkPointModeText.text = "CHECKPOINT MODUS";
		freeModeText.text = "FREIER MODUS";
		trafficModeText.text = "VERKEHRSMODUS";
		driftModeText.text = "DRIFTMODUS";
		city1.text = "STADT 1";
		city2.text ="STADT 2";
    loadingText.text = "Laden...";
		selectText.text = "WÄHLEN";
		selectedText.text = "AUSGEWÄHLT";
		buyText.text = "KAUFEN";
		customizeText.text = "ANPASSEN";
		wheelSmokeText.text = "Rad Rauch";
		saveText.text = "Sparen";
		toUnlockText.text = "AUFSCHLIESSEN";
		reachText.text = "-Erreichen";
		orText.text = "oder";
		fiveDayText.text = "Melden Sie sich am Spiel für 5 Tage an.";
		insufficientMoneyText.text = "Nicht genügend geld oder KM";
		days [0].text = "Erster Tag";
		days [1].text = "Zweiter Tag";
		days [2].text = "Dritter Tag";
		days [3].text = "Vierter Tag";
		days [4].text = "Fünfter Tag";
		days [5].text = "Sechster Tag";
		days [6].text = "Siebte Tag";
    inapps[0].text = "Anfänger Packung";
    inapps[1].text = "Mittlere Packung";
    inapps[2].text = "Hohe Packung";
    inapps[3].text = "Goldene Packung";
    prices[0].text = "€ 1,29 ";
    prices[1].text = "€ 1,79 ";
    prices[2].text = "€ 3,29 ";
    prices[3].text = "€ 6,49 ";
    reklamikaldir.text = "Anzeigen entfernen";
    reklamikaldirprice.text = "€ 1,49";
    if (dailyRewardsPanel.activeInHierarchy) {
			for (int index = 0; index < winRewardButtonsText.Length; index++) {
				winRewardButtonsText [index].text = "GEWINNEN";
			}
		}
		carText.text = "Auto";
		if(settingsPanel.activeInHierarchy){
			panelHeaderText.text = "Einstellungen";
		}
	}

	/// <summary>
	/// Also serves as the fallback for any unknown saved code, and it stores ENG so that later
	/// reads match explicitly.
	/// </summary>
	public void SetEnglish(){
		PlayerPrefs.SetString ("Language", "ENG");
		creditsText.text = "CREDITS";
		optionsText.text = "SETTINGS";
		driveText.text = "DRIVE";
		garageText.text = "GARAGE";
		moreGamesText.text = "MORE GAMES";
		aboutUsText.text = "DEVELOPERS";
		settingsText.text = "SETTINGS";
		languageText.text = "LANGUAGE";
		soundText.text = "SOUND";
		controlsText.text = "CONTROLS";
		tiltControlText.text = "TILT";
		steeringWheelControlText.text = "STEERING WHEEL";
		buttonsControlText.text = "BUTTON";
		gearText.text = "GEAR";
		onText.text = "ON";
		offText.text = "OFF";
		graphicText.text = "GRAPHIC";
		lowText.text = "LOW";
		mediumText.text = "MEDIUM";
		highText.text = "HIGH";
		unitsText.text = "UNITS";
		checkPointModeText.text = "CHECKPOINT MODE";
		freeModeText.text = "FREE MODE";
		trafficModeText.text = "TRAFFIC MODE";
		driftModeText.text = "DRIFT MODE";
		city1.text = "CITY 1";
		city2.text ="CITY 2";
    loadingText.text = "Loading...";
		selectText.text = "SELECT";
		selectedText.text = "SELECTED";
		buyText.text = "BUY";
		customizeText.text = "CUSTOMIZE";
		wheelSmokeText.text = "Wheel Smoke";
		saveText.text = "Save";
		toUnlockText.text = "TO UNLOCK";
		reachText.text = "-Reach";
		orText.text = "or";
		fiveDayText.text = "Log in to the game for 5 days.";
		insufficientMoneyText.text = "Insufficient money or KM";
		days [0].text = "First Day";
		days [1].text = "Second Day";
		days [2].text = "Thirth Day";
		days [3].text = "Fourth Day";
		days [4].text = "Fifth Day";
		days [5].text = "Sixth Day";
		days [6].text = "Seventh Day";
    inapps[0].text = "Starter Pack";
    inapps[1].text = "Medium Pack";
    inapps[2].text = "High Pack";
    inapps[3].text = "Golden Pack";
    prices[0].text = "$ 1,49 ";
    prices[1].text = "$ 1,99 ";
    prices[2].text = "$ 3,49 ";
    prices[3].text = "$ 6,49";
    reklamikaldir.text = "Remove Ads";
    reklamikaldirprice.text = "$ 1,49";
    if (dailyRewardsPanel.activeInHierarchy) {
			for (int index = 0; index < winRewardButtonsText.Length; index++) {
				winRewardButtonsText [index].text = "WIN REWARD";
			}
		}
		carText.text = "Car";
		if(settingsPanel.activeInHierarchy){
			panelHeaderText.text = "Settings";
		}
	}

	/// <summary>
	/// Takes full language names rather than the stored codes: "Turkish" gives TR and "German"
	/// gives ALM. Anything else, including null or "English", gives English, so the method can be
	/// wired to a UI event with a string argument.
	/// </summary>
	public void changeLanguage(string language){
    if (language == "Turkish")
        {
            SetTurkish();
        }
        else if(language == "German")
        {
            SetGerman();
        }
        else
        {
            SetEnglish();
        }
	}
}
