using UnityEngine;

/// <summary>
/// Starts the game in Initial state and shows the GUI layer only while Paused.
/// </summary>
public class CameraBehaviour : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		Game.GameState = Game.State.Initial;
    }
	
	// Update is called once per frame
	void Update () 
	{
		GetComponent<GUILayer>().enabled = Game.GameState == Game.State.Paused;
	}
}
