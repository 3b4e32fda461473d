// Stand-in for Realistic Car Controller's car (third-party car physics, not served): no physics; it holds the
// car's customisation and can be set upright.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour {

	public Color wheelSmokeColor = new Color (1, 1, 1, 1);
	public bool smokeParticleOn;
	public bool exhaustFlameOn;

	public void ManualResetCar () {
		Vector3 heading = transform.forward;
		heading.y = 0;
		transform.rotation = Quaternion.LookRotation (heading);
		print (gameObject.name + " set upright");
	}
}
