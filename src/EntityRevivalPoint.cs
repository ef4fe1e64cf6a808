/*
 * Respawns the listed entities after they die. Each entity is set to be deactivated on death, and
 * each death starts its own revival coroutine. lastRevivalTime is shared by all pending
 * coroutines, so deaths close together are revived one at a time.
 */
using System.Collections;
using UnityEngine;

public class EntityRevivalPoint : MonoBehaviour
{
    [SerializeField] private Entity[] entities;
    [SerializeField] private Transform[] revivalPoints;
    [SerializeField] private Transform revivalSpawnEffectPrefab;
    [SerializeField] private float revivalDelay = 3f;
    [SerializeField] private float minRevivalInterval = 3f;
    private float lastRevivalTime;

    void Start()
    {
        for (int i = 0; i < entities.Length; i++)
        {
            Entity entity = entities[i];
            if (entity != null)
            {
                // The coroutine later reactivates this same object, so death here deactivates the
                // object rather than destroying it.
                entity.destructionMethod = EntityDestructionMethod.Deactivate;
                entity.DeathEvent += this.OnEntityDeath;
            }
        }
    }

    private void OnEntityDeath(Entity entity, Entity attacker)
    {
        // The coroutine runs on this component, so deactivating this object stops every pending
        // revival.
        this.StartCoroutine(this.DelayReviveEntity(entity, this.revivalDelay));
    }

    private IEnumerator DelayReviveEntity(Entity entity, float delay)
    {
        yield return new WaitForSeconds(delay);

        // Unity's null check also catches an entity destroyed during the delay, which is then
        // never revived.
        if (entity == null)
        {
            yield break;
        }

        // Wait until elapsed time after the last entity respawn more than minimum interval time
        while (Time.time - this.lastRevivalTime < this.minRevivalInterval)
        {
            yield return null;
        }

        // Claimed before any other step, so the next waiting coroutine measures from now; with an
        // interval of 3, two entities dying together come back about 3 seconds apart.
        this.lastRevivalTime = Time.time;

        // Revive entity at random revivalPoint and set rotation to follow the point
        Transform revivalPoint = revivalPoints[Random.Range(0, revivalPoints.Length)];
        // Integer Random.Range excludes its upper bound, so each index from 0 to Length - 1 can be
        // chosen.
        entity.transform.position = revivalPoint.position;
        entity.transform.rotation = revivalPoint.rotation;

        // Activate and reset entity's stats
        entity.gameObject.SetActive(true);
        entity.ResetStats();

        // Spawn entity run-spawn effect
        if (this.revivalSpawnEffectPrefab != null)
        {
            ObjectPool.Spawn(this.revivalSpawnEffectPrefab, entity.transform.position);
        }
    }
}
