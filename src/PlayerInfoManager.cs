/*
 * Maps each character to the Resources path of its player prefab and loads that prefab when asked.
 */
using System.Collections.Generic;
using UnityEngine;

public static class PlayerInfoManager
{
    private static readonly Dictionary<CharacterId, string> PlayerPrefabPaths = new Dictionary<CharacterId, string>
    {
        { CharacterId.Ali, ProjectConstants.Resources.PLAYER_ALI },
        { CharacterId.Alicia, ProjectConstants.Resources.PLAYER_ALICIA },
        { CharacterId.Bakar, ProjectConstants.Resources.PLAYER_BAKAR },
        { CharacterId.Comot, ProjectConstants.Resources.PLAYER_COMOT },
        { CharacterId.Rizwan, ProjectConstants.Resources.PLAYER_RIZWAN },
    };

    /// <summary>
    /// Null when no prefab is loaded at the character's path.
    /// </summary>
    public static GameObject LoadPlayerPrefab(CharacterId characterId)
    {
        // The dictionary indexer throws KeyNotFoundException for a character not in the table;
        // only a missing asset at a listed path gives null.
        return Resources.Load<GameObject>(PlayerPrefabPaths[characterId]);
    }
}
