using UnityEngine;

/// <summary>
/// Button that closes the quit dialog and resumes play when tapped.
/// </summary>
public class NoDialogBehaviour : ButtonsBehaviour 
{
    #region implemented abstract members of ButtonsBehaviour

    public override void OnTouch()
    {
        FlowController.QuitDialogHide();
    }

    #endregion
}
