using UnityEngine;

/// <summary>
/// Holds the in-game UI that level objects open: the countdown timer, the pause menu and the item
/// reward panel.
/// </summary>
public class GameUIManager : Singleton<GameUIManager>
{
    public CountdownTimer countdownTimer;
    public PauseMenuController pauseMenu;
    public RewardPanelController itemRewardPanel;
}
