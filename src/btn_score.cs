/*
 * On click, loads the "Score" scene without any other checks.
 */
using UnityEngine;

public class btn_score : MonoBehaviour {
	void OnClick ()
	{
		Application.LoadLevel ("Score");
	}
}
