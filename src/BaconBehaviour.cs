/*
 * Bacon piece that falls at DropRate minus the shared speed-up value and, when tapped, hides and
 * scores one point.
 */
using UnityEngine;

public class BaconBehaviour : AnimalsBehaviour 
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
