using UnityEngine;

/// <summary>
/// Multiplies a player's energy refill rate while inside the trigger and restores it on exit.
/// </summary>
public class EnergyRecovery : MonoBehaviour
{
    public float multiplier = 4f;

    private void OnTriggerEnter(Collider otherCollider)
    {
        var playerEntity = otherCollider.GetComponent<PlayerEntity>();
        if (playerEntity != null)
        {
            // Each exit divides by the multiplier again, so overlapping players and repeated enters
            // each get back their own rate.
            playerEntity.energyRefillRate *= this.multiplier;
        }
    }

    private void OnTriggerExit(Collider otherCollider)
    {
        var playerEntity = otherCollider.GetComponent<PlayerEntity>();
        if (playerEntity != null)
        {
            playerEntity.energyRefillRate /= this.multiplier;
        }
    }
}
