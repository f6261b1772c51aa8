using System.Linq;
using UnityEngine;

/// <summary>
/// Mutes or unmutes this object's audio and shows the matching "Sound" tagged texture.
/// </summary>
public class SoundBehaviour : MonoBehaviour 
{
	public Texture2D S1;
	public Texture2D S2;
	public static Texture2D SoundEna;
	public static Texture2D SoundDes;
	private bool SoundManager;

	// Use this for initialization
	void Start () 
	{
		SoundManager = true;
		SoundEna = S1;
		SoundDes = S2;	
	}
	
	public void SetSound()
	{
		var textures = FindObjectsOfType(typeof(GUITexture)) as GUITexture[];
		var texture = textures.FirstOrDefault(x => x.tag == "Sound");
		
		// SoundManager starts true, so the first call unmutes and shows SoundDes.
		if (SoundManager) 
		{
			audio.mute = false;
			SoundManager = false;
			texture.texture = SoundDes;
		}
		else 
		{
			audio.mute = true;
			SoundManager = true;
			texture.texture = SoundEna;
		}
	}

}
