/*
 * Holds one number, currentSpoiler, which the garage scene sets to 1 on each car's spoiler child.
 */
using UnityEngine;

public class BuildCarSystem : MonoBehaviour {

	public int currentSpoiler;
}
