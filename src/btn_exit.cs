/*
 * On click, logs a message and quits the application.
 */
using UnityEngine;

public class btn_exit : MonoBehaviour {

	void OnClick ()
	{
		Debug.Log ("Play Clicked"); 
		Application.Quit ();
	}
	
}
