/*
 * Button that starts a new round through FlowController.NewGame when tapped.
 */
using UnityEngine;

public class PlayAgainBehaviour : ButtonsBehaviour 
{
	#region implemented abstract members of ButtonsBehaviour
	public override void OnTouch ()
	{
        FlowController.NewGame();
	}
	#endregion
}
