/*
 * Duck that moves down at DropRate minus the shared speed-up; tapping it deactivates it and counts
 * one point.
 */
using UnityEngine;

public class DuckBehaviour : AnimalsBehaviour 
{

	#region implemented abstract members of AnimalsBehaviour
	public override void DownBehaviour ()
	{
		transform.position += new Vector3(0, (DropRate - DropRateHandler) * Time.deltaTime, 0);
	}
	public override void OnTouch ()
	{
		gameObject.SetActive(false);
		MainGame.Points++;
	}
	#endregion
}
