using UnityEngine;

/// <summary>
/// Keeps the state of the level being played. The game is started when its GameManager starts.
/// </summary>
public class GameManager : Singleton<GameManager>
{
    public GameState gameState { get; private set; }

    public bool isPaused { get; set; }

    /// <summary>
    /// Total hp the players have lost in this game.
    /// </summary>
    public int playerDamageTotal { get; private set; }

    private void Start()
    {
        gameState = GameState.Started;
    }

    public void RecordPlayerDamageTotal(int damage)
    {
        playerDamageTotal += damage;
    }

    public void GameOver()
    {
        gameState = GameState.GameOver;
    }

    /// <summary>
    /// This build has no result screen, so showResult does not change the outcome.
    /// </summary>
    public void WinGame(bool showResult)
    {
        gameState = GameState.Completed;
    }
}
