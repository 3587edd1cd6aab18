/*
 * On click, pauses by freezing timeScale and adding the pause menu, or resumes if the menu is
 * showing.
 */
using UnityEngine;

public class btn_pause: MonoBehaviour
{
	public GameObject parent;
	public GameObject child;
	public bool paused = false;
	public Aragon aragon;
	
	void OnClick()
	{
		// GameObject.Find ignores inactive objects, so a hidden menu counts as absent.
		GameObject Pause = GameObject.Find ("Pause(Clone)");
		if(aragon.inRange == false)
		{
			if(Pause == null)
			{
			Time.timeScale = 0;
			NGUITools.AddChild(parent, child);
			paused = true;
			}
		}
		if(Pause != null)
		{
			Time.timeScale = 1;
			NGUITools.SetActive(Pause, false);
			paused = false;	
		}
	}
}
