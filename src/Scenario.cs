/*
 * Enables the gyroscope on Start and carries two private helpers: one toggles Time.timeScale
 * between 0 and 1, the other deactivates every active animal and spawner.
 */
using UnityEngine;

public class Scenario : MonoBehaviour 
{
	public GUIStyle FontStyle;
	// Use this for initialization
	void Start () 
	{
		Input.gyro.enabled = true;
    }
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	private void OnGUI()
    {
     
    }
	
	private void Pause()
	{
		if (Time.timeScale == 1)
			Time.timeScale = 0;
		else
			Time.timeScale = 1;
	}
	
	private void GameOver()
	{
		var objects = FindObjectsOfType(typeof(GameObject)) as GameObject[];
		foreach (GameObject obj in objects)
		{
			if (obj.GetComponent<AnimalsBehaviour>() != null || obj.GetComponent<SpawnController>() != null)
				obj.SetActive(false);
		}
	}
}
