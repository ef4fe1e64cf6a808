using UnityEngine;

/// <summary>
/// Marks an object shown on the minimap; PlayerSpawner moves the player's marker under the player.
/// </summary>
public class MinimapObject : MonoBehaviour
{
}
