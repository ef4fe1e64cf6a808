using UnityEngine;

/// <summary>
/// Multiplies a player's energy refill rate while inside the trigger and restores it on exit.
/// </summary>
public class EnergyRecovery : MonoBehaviour
{
    public float multiplier = 4f;
    private float oriRefillRate;

    private void OnTriggerEnter(Collider otherCollider)
    {
        var playerEntity = otherCollider.GetComponent<PlayerEntity>();
        if (playerEntity != null)
        {
            // Only one saved rate is kept, so if two players overlap, the second entry overwrites
            // the first player's original value.
            this.oriRefillRate = playerEntity.energyRefillRate;
            playerEntity.energyRefillRate *= this.multiplier;
        }
    }

    private void OnTriggerExit(Collider otherCollider)
    {
        var playerEntity = otherCollider.GetComponent<PlayerEntity>();
        if (playerEntity != null)
        {
            playerEntity.energyRefillRate = this.oriRefillRate;
        }
    }
}
