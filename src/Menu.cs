using UnityEngine;

public class Menu : MonoBehaviour 
{
	public GameObject Content;

	// Use this for initialization
	void Start () 
	{
		Game.GameState = Game.State.Initial;
        SetMenu();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The menu music plays only while sound is on and the state is Initial.
		if (PlayerPrefs.GetString("Sound") == "yes")
			GetComponent<AudioSource>().enabled = Game.GameState == Game.State.Initial;
	}
	
	public void SetMenu()
	{
		Content.SetActive(true);
	}
	
	public void HideMenu()
	{
		Content.SetActive(false);
	}
}
