using UnityEngine;

/// <summary>
/// A player entering the checkpoint respawns at its spawnPoint from then on.
/// </summary>
public class Checkpoint : MonoBehaviour
{
    public Transform spawnPoint;

    private void OnTriggerEnter(Collider otherCollider)
    {
        var playerEntity = otherCollider.GetComponent<PlayerEntity>();
        if (playerEntity != null)
        {
            playerEntity.lastCheckpoint = this;
        }
    }
}
