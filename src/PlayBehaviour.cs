/*
 * Button that starts a new round, resetting lives, points and the shared speed-up.
 */
using UnityEngine;

public class PlayBehaviour : ButtonsBehaviour 
{
	#region implemented abstract members of ButtonsBehaviour
	public override void OnTouch ()
	{
        FlowController.NewGame();
	}
	#endregion
}
