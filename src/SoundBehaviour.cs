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
	private bool _muted;

	// Use this for initialization
	void Start () 
	{
		_muted = true;
		SoundEna = S1;
		SoundDes = S2;	
	}
	
	public void SetSound()
	{
		var textures = FindObjectsOfType(typeof(GUITexture)) as GUITexture[];
		var texture = textures.FirstOrDefault(x => x.tag == "Sound");
		
		// _muted starts true, so the first call unmutes and shows SoundDes.
		if (_muted) 
		{
			audio.mute = false;
			_muted = false;
			texture.texture = SoundDes;
		}
		else 
		{
			audio.mute = true;
			_muted = true;
			texture.texture = SoundEna;
		}
	}

}
