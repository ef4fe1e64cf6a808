using UnityEngine;

/// <summary>
/// An object spawned by a spawner, which may add spawnPositionOffset to the spawn position.
/// </summary>
public interface ISpawnable
{
    Vector3 spawnPositionOffset { get; set; }
}
