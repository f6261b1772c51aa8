/*
 * Sound toggle that flips the stored Sound preference between yes and no and pauses or resumes all
 * audio to match; any other stored value does nothing.
 */
using UnityEngine;

public class SoundButtonBehaviour : ButtonsBehaviour 
{
	#region implemented abstract members of ButtonsBehaviour
	public override void OnTouch ()
	{
		switch (PlayerPrefs.GetString("Sound"))
		{
			case "yes":
			AudioListener.pause = true;
			PlayerPrefs.SetString("Sound", "no");
			break;
			case "no": 
			AudioListener.pause = false;
			PlayerPrefs.SetString("Sound", "yes");
			break;
		}
	}
	#endregion
	
}
