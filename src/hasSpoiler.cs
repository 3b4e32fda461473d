/*
 * Holds one flag saying whether a car has a spoiler.
 */
using UnityEngine;

public class hasSpoiler : MonoBehaviour {

	public bool Spoiler;
}
