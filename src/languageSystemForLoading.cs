/*
 * Pauses the Music-tagged AudioSource when Music is 1 and sets the loading label in the saved
 * language. On the first run it uses the device language instead and stores the matching code. The
 * Garage scene then loads 0.15 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class languageSystemForLoading : MonoBehaviour {

  public Text loadingText;

  void Awake(){

    if(PlayerPrefs.GetInt("Music") == 1){
      GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().Pause();
    }

    if(PlayerPrefs.HasKey("Language")){
      if(PlayerPrefs.GetString("Language") == "TR"){
        loadingText.text = "Yükleniyor...";
      }
      else if(PlayerPrefs.GetString("Language") == "ALM"){
        loadingText.text = "Laden...";
      }
      else{
      loadingText.text = "Loading...";
      }
    }
    else{
      if(Application.systemLanguage == SystemLanguage.Turkish){
        loadingText.text = "Yükleniyor...";
        PlayerPrefs.SetString("Language","TR");
      }
      else if(Application.systemLanguage == SystemLanguage.German){
        loadingText.text = "Laden...";
        PlayerPrefs.SetString("Language","ALM");
      }
      else{
        loadingText.text = "Loading...";
        PlayerPrefs.SetString("Language", "ENG");
      }
    }

    // The delay leaves the translated loading label on screen for some frames before Garage is
    // requested.
    Invoke("loadScene",0.15f);
  }

  public void loadScene(){
    SceneManager.LoadScene("Garage");
  }



}
