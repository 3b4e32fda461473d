/*
 * At start, hides a package whose GameObject name is saved as 1 in PlayerPrefs, marking it
 * collected, and gives it the material matching its Package colour.
 */
using UnityEngine;

public class PackageType : MonoBehaviour {
	
	public Package _packageType;

	public Material greenPackageMat;
	public Material bluePackageMat;
	public Material redPackageMat;
	/// <summary>
	/// Set in Start from the saved PlayerPrefs value.
	/// </summary>
	public bool isCollected;
    
	public enum Package {
		
		Green,
		Blue,
		Red
		
	} 

	void Start () {
		
		if(PlayerPrefs.GetInt(gameObject.name) == 1)
		{
			gameObject.SetActive(false);
			isCollected = true;
		}
		else
		{
			gameObject.SetActive(true);
			isCollected = false;
		}
		// A value outside the three named cases leaves the material unchanged.
		if (_packageType == Package.Green) {
			
			GetComponent<Renderer> ().material = greenPackageMat;

		}

		else if (_packageType == Package.Blue) {
			
			GetComponent<Renderer> ().material = bluePackageMat;
		}	
		else if (_packageType == Package.Red)
		{
			GetComponent<Renderer> ().material = redPackageMat;
		}
	}

    void Update() {



    }
    

}
