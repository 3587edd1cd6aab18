using UnityEngine;

/// <summary>
/// Empty Start and Update; the component currently has no effect.
/// </summary>
public class TouchListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
