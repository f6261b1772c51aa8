/*
 * Tapping this button closes the application.
 */
using UnityEngine;

public class YesDialogBehaviour : ButtonsBehaviour 
{
    #region implemented abstract members of ButtonsBehaviour

    public override void OnTouch()
    {
        Application.Quit();
    }

    #endregion
}
