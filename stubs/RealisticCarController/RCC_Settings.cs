// Stand-in for Realistic Car Controller's shared settings (third-party car physics, not served): steering and units.
public class RCC_Settings {

	static RCC_Settings instance;

	public static RCC_Settings Instance {
		get {
			if (instance == null)
				instance = new RCC_Settings ();
			return instance;
		}
	}

	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
	public Units units;

	public enum Units {
		KMH,
		MPH
	}
}
