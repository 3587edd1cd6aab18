/*
 * On click, logs a message and loads the "Title" scene.
 */
using UnityEngine;

public class btn_home : MonoBehaviour {

	void OnClick ()
	{
		Debug.Log ("Home Clicked"); 
		Application.LoadLevel ("Title");
	}
}
