/*
 * Holds one public flag; the tests set it to refuse pausing.
 */
using UnityEngine;

public class Aragon : MonoBehaviour {
	public bool inRange;
}
