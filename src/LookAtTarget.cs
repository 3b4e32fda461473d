/*
 * When the Player-tagged object comes within minDistance, this object hides itself if
 * CheckPointMode is 1. Otherwise it starts turning toward cameraObject every 0.1 seconds.
 */
using UnityEngine;

public class LookAtTarget : MonoBehaviour {

	public GameObject cameraObject;

	private GameObject player;
	public float minDistance = 35;

	void Start () {
		// Start overrides any Inspector value, so the threshold is always 35 units.
		minDistance = 35;
		player = GameObject.FindGameObjectWithTag ("Player");
	}

	void Update () {
		float distance = Vector3.Distance (this.transform.position, player.transform.position);
		if (distance <= minDistance) {
			if (PlayerPrefs.GetInt ("CheckPointMode") == 1) {
				this.gameObject.SetActive (false);
			} else if (!IsInvoking ("LookAtPlayer")) {
				InvokeRepeating ("LookAtPlayer", 0.1f, 0.1f);
			}
		} 
	}


	void LookAtPlayer(){
		this.transform.LookAt (cameraObject.transform);
	}
}
