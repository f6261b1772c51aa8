/*
 * Holds the tutorial panel, hidden on Start and shown or hidden on request.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour 
{
	public GameObject Content;

	// Use this for initialization
	void Start () 
	{
		HideTutorial();
	}
	
	public void SetTutorial()
	{
		Content.SetActive(true);
	}
	
	public void HideTutorial()
	{
		Content.SetActive(false);
	}
}
