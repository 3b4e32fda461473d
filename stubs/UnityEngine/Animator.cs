// Stand-in for Unity's Animator: nothing is animated here; it can be turned on and off.
namespace UnityEngine {

	public class Animator : Behaviour {
	}
}
