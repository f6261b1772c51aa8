/*
 * Button that opens the tutorial screen through FlowController when tapped.
 */
using UnityEngine;

public class ButtonTutorialBehaviour : ButtonsBehaviour
{
    #region implemented abstract members of ButtonsBehaviour

    public override void OnTouch()
    {
        FlowController.ShowTutorial();
    }

    #endregion
}
