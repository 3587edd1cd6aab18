/*
 * Toggles sound with a "mute" PlayerPrefs flag, where 1 means sound on and 0 means AudioListener
 * is paused. Update reapplies the flag and the sprite every frame.
 */
using UnityEngine;

public class btn_mute: MonoBehaviour
{
	private int mute = 0;

	void Start()
	{
		// While "playcount" is below 1, sound is forced on, for example on the first launch.
		if(PlayerPrefs.GetInt("playcount") < 1)
		{
		mute = 1;
		PlayerPrefs.SetInt ("mute", mute);
		}
		mute = PlayerPrefs.GetInt ("mute");
	}
	
	void Update()
	{
		if(PlayerPrefs.GetInt("mute") == 1)
		{
			AudioListener.pause = false;
			UISprite sprite = this.GetComponent<UISprite>();
			sprite.spriteName = "Buttons_Sound";
		}
		
		if (PlayerPrefs.GetInt("mute") == 0)
		{
			UISprite sprite = this.GetComponent<UISprite>();
			sprite.spriteName = "Buttons_Mute";
			AudioListener.pause = true;
		}
	}
	
	/// <summary>
	/// Flips the stored flag, and Update applies the change on the next frame.
	/// </summary>
	void OnClick()
	{
		if (PlayerPrefs.GetInt("mute") == 0)
		{
			mute = 1;
			PlayerPrefs.SetInt ("mute", mute);
		}
		else 
		{
			mute = 0;
			PlayerPrefs.SetInt ("mute", mute);
		}
	}
}
