/*
 * On click, loads scene "2" once "playcount" is at least 1, and otherwise loads "Tut".
 */
using UnityEngine;

public class btn_play : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}

	void OnClick ()
	{
		if ( PlayerPrefs.GetInt ("playcount") >= 1) {
			Application.LoadLevel ("2");
		}
		if (PlayerPrefs.GetInt ("playcount") < 1) {
			Application.LoadLevel ("Tut");
		}
	}
}
