using UnityEngine;

/// <summary>
/// The pause menu: while it is open the game is paused and the game clock stands still.
/// </summary>
public class PauseMenuController : UIViewController
{
    protected override void ActivateView()
    {
        GameManager.instance.isPaused = true;
        Time.timeScale = 0f;
    }

    protected override void DeactivateView()
    {
        GameManager.instance.isPaused = false;
        Time.timeScale = 1f;
    }
}
