/*
 * Button that closes the tutorial and shows the menu again when tapped.
 */
using UnityEngine;

public class CloseTutorialBehaviour : ButtonsBehaviour 
{
    #region implemented abstract members of ButtonsBehaviour

    public override void OnTouch()
    {
        FlowController.HideTutorial();
    }

    #endregion
}
