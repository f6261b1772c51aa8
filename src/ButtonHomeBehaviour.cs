/*
 * Button that returns to the main menu when tapped.
 */
using UnityEngine;

public class ButtonHomeBehaviour : ButtonsBehaviour 
{
	#region implemented abstract members of ButtonsBehaviour
	public override void OnTouch ()
	{
        FlowController.MainMenu();
	}
	#endregion
}
