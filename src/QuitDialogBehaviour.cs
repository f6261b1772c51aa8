/*
 * Button that exits the application when tapped.
 */
using UnityEngine;

public class QuitDialogBehaviour : ButtonsBehaviour 
{
    #region implemented abstract members of ButtonsBehaviour

    public override void OnTouch()
    {
        Application.Quit();
    }

    #endregion
}
