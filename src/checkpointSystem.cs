/*
 * A script with no members, so only its presence and its enabled flag can matter.
 */
using UnityEngine;

public class checkpointSystem : MonoBehaviour {
}
