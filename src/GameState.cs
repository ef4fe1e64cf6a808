/// <summary>
/// Four game states; values follow declaration order, so Ready is 0.
/// </summary>
public enum GameState
{
    Ready,
    Started,
    Completed,
    GameOver
}
