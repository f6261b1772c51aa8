using UnityEngine;

/// <summary>
/// Component with empty Start and Update; it adds no behaviour to the object it is attached to.
/// </summary>
public class GameController : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
