using UnityEngine;

/// <summary>
/// Logs the screen width at start.
/// </summary>
public class Initial : MonoBehaviour 
{
	public Texture buttonTexture;
	// Use this for initialization
	void Start () 
	{
		Debug.Log(Screen.width);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
