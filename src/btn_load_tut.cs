/*
 * On click, loads the "Tut" scene without any other checks.
 */
using UnityEngine;

public class btn_load_tut : MonoBehaviour {
	void OnClick ()
	{
		Application.LoadLevel ("Tut");
	}
}
