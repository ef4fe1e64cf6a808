using System.Collections.Generic;

/// <summary>
/// Keeps the players of the level by their order; the first one in that order is selected.
/// </summary>
public class PlayerCharactersManager : Singleton<PlayerCharactersManager>
{
    private List<KeyValuePair<int, PlayerEntity>> _players = new List<KeyValuePair<int, PlayerEntity>>();

    public PlayerEntity selectedPlayer
    {
        get { return _players.Count > 0 ? _players[0].Value : null; }
    }

    /// <summary>
    /// A player goes after those of a lower or equal order.
    /// </summary>
    public void AddPlayer(PlayerEntity player, int order)
    {
        int index = _players.FindLastIndex(p => p.Key <= order) + 1;
        _players.Insert(index, new KeyValuePair<int, PlayerEntity>(order, player));
    }
}
