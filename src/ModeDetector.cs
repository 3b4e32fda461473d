/*
 * In the City scene, enables or disables the player's checkpointSystem from the CheckPointMode
 * preference, then shows or hides each child of moneyBonus depending on whether its name is saved
 * as 1 in PlayerPrefs.
 */
using UnityEngine;

public class ModeDetector : MonoBehaviour {

	public GameObject[] moneyBonusObjects;
	public GameObject moneyBonus;
	// Use this for initialization
	void Start () {
		
		if(Application.loadedLevelName.Equals("City") && PlayerPrefs.GetInt("CheckPointMode") == 1)
		{
			GameObject.FindGameObjectWithTag("Player").GetComponent<checkpointSystem>().enabled=true;
		}			
		else if(Application.loadedLevelName.Equals("City") && PlayerPrefs.GetInt("CheckPointMode") != 1)
		{
			GameObject.FindGameObjectWithTag("Player").GetComponent<checkpointSystem>().enabled=false;
		}

		if(Application.loadedLevelName.Equals("City")){

			int count = 0;		//Gecici degisken
			if(moneyBonusObjects != null)
			{
			count = moneyBonus.transform.childCount;
			
			}
			// The array is rebuilt from moneyBonus's children, replacing any contents assigned in
			// the Inspector.
			moneyBonusObjects = new GameObject[count];
			
			for (int i = 0; i < count; i++) {
				
				moneyBonusObjects[i] = moneyBonus.transform.GetChild(i).gameObject;
				
				// GetInt returns 0 for a name never saved, so those bonuses stay active.
				if(PlayerPrefs.GetInt(moneyBonusObjects[i].name) == 1)
				{
					moneyBonusObjects[i].SetActive(false);
				}
				else
				{
					moneyBonusObjects[i].SetActive(true);
				}
			}
		}
	}
}
